/*
 * Builds the XML command envelope for an assistance service call. The constructor picks partner,
 * auth and app codes from the platform and from the B2B/B2C flags in Configuration.
 * RequestForCommand or AddCommandParameter supply the command and its parameters. ToString then
 * renders one execute document holding configurations, commands and numbered command_parameter
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Reply.Forms.Models;
using MyTravelApp.Models;

namespace MyTravelApp.Services.ElmeliaAssistance
{
	public class ElmeliaAssistanceRequestUtil
	{
		string PartnerCode ="";
		string AuthCode = ""; 
		/// <summary>
		/// Left null when os.Type matches none of the three cases, and then renders as an empty
		/// APPs_Code parameter.
		/// </summary>
		string AppsCode;
		string CommandSource = "MyTravelApp";
		bool CommandTransaction = false;
		string CommandId = "";
		string CommandName = "";

		Dictionary<string,string> CommandParameters;

		public static ElmeliaAssistanceRequestUtil RequestForCommand(OS os,string commandId,string commandName,Dictionary<string,string> parameters)
		{
			// The object initializer runs after the constructor, so the given dictionary replaces
			// the empty one, and later AddCommandParameter calls write into the caller's
			// dictionary.
			return new ElmeliaAssistanceRequestUtil (os) { CommandId = commandId, CommandName = commandName, CommandParameters = parameters };
		}

		public ElmeliaAssistanceRequestUtil(OS os)
		{
			CommandParameters = new Dictionary<string,string>();

			switch (os.Type) {
			case OS.Types.Android:
				//Android Codes
				if (Configuration.Get ().IsB2B) {
					PartnerCode = "YOUR_B2B_PARTNER_CODE";
					AuthCode = "YOUR_B2B_AUTH_CODE";
				}
				// Checked after B2B, so when both flags are set the B2C codes win; with neither
				// set, both codes stay empty.
				if (Configuration.Get ().IsB2C) {
					PartnerCode = "YOUR_B2C_PARTNER_CODE";
					AuthCode = "YOUR_B2C_AUTH_CODE";
				}
				AppsCode = "ATAiOS";
				break;
			case OS.Types.iOS:
				// iOS Codes
				if (Configuration.Get ().IsB2B) {
					PartnerCode = "YOUR_B2B_PARTNER_CODE";
					AuthCode = "YOUR_B2B_AUTH_CODE";
				}
				if (Configuration.Get ().IsB2C) {
					PartnerCode = "YOUR_B2C_PARTNER_CODE";
					AuthCode = "YOUR_B2C_AUTH_CODE";
				}
				AppsCode = "ATAiOS";
				break;
			case OS.Types.WinPhone:
				if (Configuration.Get ().IsB2B) {
					PartnerCode = "YOUR_B2B_PARTNER_CODE";
					AuthCode = "YOUR_B2B_AUTH_CODE";
				}
				if (Configuration.Get ().IsB2C) {
					PartnerCode = "YOUR_B2C_PARTNER_CODE";
					AuthCode = "YOUR_B2C_AUTH_CODE";
				}
				AppsCode = "ATAiOS";
				break;
			}
		}

		public void AddCommandParameter(string key,string value)
		{
			// Uses indexer assignment, so a repeated key overwrites its earlier value instead of
			// throwing.
			CommandParameters[key] = value;
		}

		private static string EscapeXml(string value)
		{
			if (value == null)
				return null;
			// The ampersand is replaced first; in any other order, "a<b" would become "a&lt;b" and
			// then "a&amp;lt;b".
			return value.Replace ("&", "&amp;").Replace ("<", "&lt;").Replace (">", "&gt;").Replace ("\"", "&quot;").Replace ("'", "&apos;");
		}

		public override string ToString ()
		{
			var xml = new StringBuilder();
			var parameters = new StringBuilder();

			int i = 0;

			var requestparameters = new Dictionary<string, string>();

			// Added before the command parameters are copied, so a caller parameter named
			// APPs_Code replaces this value.
			requestparameters["APPs_Code"] = AppsCode;

			foreach(var key in CommandParameters.Keys) {
				requestparameters[key] = CommandParameters[key];
			}

			parameters.Append ("<execute>");
				parameters.Append ("<configurations>");
					parameters.Append (string.Format ("<partner_code>{0}</partner_code>", EscapeXml (PartnerCode)));
					parameters.Append (string.Format ("<auth_code>{0}</auth_code>", EscapeXml (AuthCode)));
				parameters.Append ("</configurations>");

				// CommandTransaction is a bool, so it renders as False or True.
				parameters.Append (string.Format ("<commands command_source=\"{0}\" CommandTransaction=\"{1}\">", EscapeXml (CommandSource), CommandTransaction));
					parameters.Append (string.Format ("<command id=\"{0}\" name=\"{1}\">", EscapeXml (CommandId), EscapeXml (CommandName)));
						parameters.Append ("<command_parameters>");
						foreach(var cp in requestparameters) {
							// Ids count up from 0 in the dictionary's enumeration order, so two
							// entries get ids 0 and 1.
							parameters.Append (string.Format ("<command_parameter  id=\"{0}\" name=\"{1}\">{2}</command_parameter>", i, EscapeXml (cp.Key), EscapeXml (cp.Value)));
							i++;
						}
						parameters.Append ("</command_parameters>");
					parameters.Append ("</command>");
				parameters.Append ("</commands>");
			parameters.Append ("</execute>");

			xml.Append (parameters);

			return xml.ToString();
		}
	}
}
