#pragma warning disable 1591

namespace Draberix.Pdv.Mobile.Android {
	
	
	/// <summary>
	///  Fornece acesso a recursos de aplicativo.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_embed_tabs = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_config_actionMenuItemAllCaps = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int config_materialPreferenceIconSpaceReserved = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int enable_system_alarm_service_default = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int enable_system_foreground_service_default = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int enable_system_job_service_default = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int is_tablet = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int mtrl_btn_textappearance_all_caps = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int workmanager_test_configuration = 2130968584;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public partial class Color {
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0b0000
			public const int mXSplashScreen = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int Tabbar = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int Toolbar = 2131427330;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7f120000
			public const int image_share_filepaths = 2131886080;
			
			// aapt resource value: 0x7f120001
			public const int xamarin_essentials_fileprovider_file_paths = 2131886081;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
