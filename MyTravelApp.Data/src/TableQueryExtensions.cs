/*
 * Adds insert, update, delete and delete-all helpers to table queries. Each one does its work
 * synchronously on the query's connection, sets a flag on the record and returns an already
 * completed task.
 */
using System;
using System.Threading.Tasks;
using Reply.Forms.Models;
using SQLite.Net;


namespace MyTravelApp.Data
{
	public static class TableQueryExtensions
	{
		/// <summary>
		/// Insert runs before New is set, so a throwing Insert leaves the flag untouched and the
		/// exception comes out of the returned task.
		/// </summary>
		public static async Task<T> AddAsync<T>(this TableQuery<T> table, T record) where T : BaseModel
		{
			table.Connection.Insert(record);
			record.New = true;
			return await Task.FromResult(record);
		}

		/// <summary>
		/// Modified is set only after Update returns.
		/// </summary>
		public static async Task<T> UpdateAsync<T>(this TableQuery<T> table, T record) where T : BaseModel
		{
			table.Connection.Update(record);
			record.Modified = true;
			return await Task.FromResult(record);
		}

		public static async Task<T> DeleteAsync<T>(this TableQuery<T> table, T record) where T : BaseModel
		{
			table.Connection.Delete(record);
			record.Deleted = true;
			return await Task.FromResult(record);
		}

		/// <summary>
		/// Returns the row count from DeleteAll. Records already loaded are not marked Deleted.
		/// </summary>
		public static async Task<int> DeleteAllAsync<T>(this TableQuery<T> table) where T : BaseModel
		{
			return await Task.FromResult(table.Connection.DeleteAll<T>());
		}
	}
}
