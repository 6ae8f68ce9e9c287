using System;

namespace Reply.Forms.Models {    
	public class OS : BaseModel {
		/// <summary>
		/// Explicit values keep stored numbers stable if members are reordered.
		/// </summary>
		public enum Types{
			IOS=0,
			ANDROID=1,
			WP=2			
		};
		
		public Types Type { get; set; }        
	}
}
