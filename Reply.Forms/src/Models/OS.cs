/*
 * Model naming the device platform, where Types numbers iOS 0, Android 1 and WinPhone 2.
 */
using System;

namespace Reply.Forms.Models {    
	public class OS : BaseModel {
		public enum Types{
			iOS=0,
			Android=1,
			WinPhone=2			
		};
		
		public Types Type { get; set; }        
	}
}
