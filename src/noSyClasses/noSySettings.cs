/*
 * Keeps user options in a Hashtable keyed by setting name, exposed through typed properties, and
 * stores them as XML in config.dat under the roaming application-data folder. The static
 * constructor reads the assembly's company and product names, and SettingsDirectory joins them
 * into the folder used by the parameterless load and save overloads. Loading falls back to a
 * default instance when the file is missing, cannot be opened or cannot be deserialized, while
 * saving lets open and write errors reach the caller. Helpers also convert colours and fonts to
 * storable forms and list PSP folders on removable drives.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace noSyClasses
{
	[Serializable]
	public class noSySettings
	{
		#region Nested class
		/// <summary>
		/// Carries the four values the Font constructor needs as public fields, so XmlSerializer
		/// can store a font and ToFont can rebuild it.
		/// </summary>
		public struct XmlFont
		{
			public string FontFamily;
			public GraphicsUnit GraphicsUnit;
			public float Size;
			public FontStyle Style;
			
			public XmlFont(Font f)
			{
				this.FontFamily = f.FontFamily.Name;
				this.GraphicsUnit = f.Unit;
				this.Size = f.Size;
				this.Style = f.Style;
			}
			
			public Font ToFont()
			{
				return new Font(this.FontFamily, this.Size, this.Style, this.GraphicsUnit);
			}
		}
		#endregion
	
		#region Data Members
		/// <summary>
		/// Backing store for every setting property. The bool and int getters unbox directly, so a
		/// key must be set before it is read.
		/// </summary>
		protected Hashtable settings;
		#endregion

		#region Constructors
		
		/// <summary>
		/// XmlSerializer calls this constructor when reading a file, so the defaults are filled in
		/// first and any stored values then overwrite them through the property setters.
		/// </summary>
		public noSySettings()
		{
			// initialise the Hashtable
			settings = new Hashtable(10); // over-estimate

			// load default values
			LoadDefaultSettings();

		}
		#endregion
		
		#region Static constructor
		private static string companyName;
		private static string productName;
		
		/// <summary>
		/// Runs before the type is first used, so both names are ready before SettingsDirectory
		/// builds a path. Each name comes from the first matching assembly attribute, or is an
		/// empty string when there is none.
		/// </summary>
		static noSySettings()
		{
			Assembly assem = typeof(noSySettings).Assembly;
			
			object[] objs;
			
			objs = assem.GetCustomAttributes(typeof(AssemblyCompanyAttribute), true);
			
			if (objs.Length > 0)
			{
				AssemblyCompanyAttribute info = (AssemblyCompanyAttribute)objs[0];
				companyName = info.Company;
			}
			else
				companyName = String.Empty;
			
			objs = assem.GetCustomAttributes(typeof(AssemblyProductAttribute), true);
			
			if (objs.Length > 0)
			{
				AssemblyProductAttribute info = (AssemblyProductAttribute)objs[0];
				productName = info.Product;
			}
			else
				productName = String.Empty;
		}
		#endregion
		
		#region Loading & Saving
		public static noSySettings LoadSettingsFromFile()
		{
			try
			{
				Directory.CreateDirectory(SettingsDirectory);
			}
			catch
			{
				// if this fails, other code will fail, so just warn user at that time
			}
			
			string file = SettingsDirectory + "\\" + "config.dat";
			
			return LoadSettingsFromFile(file);
		}
		
		public static noSySettings LoadSettingsFromFile(string filename)
		{
			noSySettings rValue;
			
			// de-serialize the object from the file
			XmlSerializer s = new XmlSerializer(typeof(noSySettings));
			
			// A missing file, a failed open and a failed deserialization all yield a default
			// instance, so callers get an object rather than an exception in these cases.
			if (File.Exists(filename))
			{
				FileStream fs = null;
				
				// read the data into the class
				try
				{
					fs = File.Open(filename, FileMode.Open, FileAccess.Read);
				}
				catch
				{
					// runtime files may be damaged - just set defaults
					return new noSySettings();
				}
				
				// fs is non-null here because a failed open has already returned, so the finally
				// block can close it without a check.
				try
				{
					rValue = (noSySettings) s.Deserialize(fs);
				}
				catch
				{
					// runtime files may be damaged - just set defaults
					rValue = new noSySettings();
					
				}
				finally
				{
					// close the read file
					fs.Close();
				}
			}
			else
			{
				// no config file, so return a new instance with the default values
				rValue = new noSySettings();
			}
			
			return rValue;
		}
		
		public static void SaveSettingsToFile(noSySettings settings)
		{
			try
			{
				Directory.CreateDirectory(SettingsDirectory);
			}
			catch
			{
				// if this fails, other code will fail, so just warn user at that time
			}
			
			string file = SettingsDirectory + "\\" + "config.dat";
			
			SaveSettingsToFile(file, settings);
		}
		
		public static void SaveSettingsToFile(string file, noSySettings settings)
		{
			FileStream fs = null;
			
			// serialize the object to the file
			XmlSerializer s = new XmlSerializer(typeof(noSySettings));
			
			// FileMode.Create truncates an existing file. An open failure propagates to the
			// caller, and a serialization error propagates after the stream is closed.
			fs = File.Open(file, FileMode.Create, FileAccess.Write);
			
			try
			{
				s.Serialize(fs, settings);
			}
			finally
			{
				// close the written file
				fs.Close();
			}
		}
		#endregion

		#region Application Settings Data Store Location
		
		/// <summary>
		/// Returns the filepath for the roaming application settings for this product
		/// </summary>
		public static string SettingsDirectory
		{
			get
			{
				string rValue;
				
				rValue = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				// Appends the company and product names as two nested folders below
				// ApplicationData.
				rValue += @"\" + companyName + @"\" + productName;
				
				return rValue;
			}
		}
		
		#endregion
		
		#region Settings for a new set of defaults
		/// <summary>
		/// Sets ten settings and leaves SchedulerFile, SchedulerTime and SchedulerActive unset.
		/// Until they are assigned, the first two read as null and SchedulerActive reads as false.
		/// </summary>
		public void LoadDefaultSettings()
		{
			GetImages = true;
			OptImages = false;
			MinimiseOnFetchStart = false;
			RestoreOnFetchEnd = false;
			AutoCopyToPSP = false;
			PcFilepath = @"C:\noSyRoot\";
			PSPFilepath = @"C:\nosyRootPSP\";
			UseProxy = false;
			ProxyAddress = "";
			ProxyPort = 0;
		}
		#endregion
		
		#region Setting Properties
		
		/// <summary>
		/// These attributes describe the property for editors and set no value; the starting value
		/// comes from LoadDefaultSettings.
		/// </summary>
		[Description("Should noSy fetch images")]
		[DefaultValue(true)]
		[Browsable(true)]
		public bool GetImages
		{
			get { return (bool) settings["GetImages"]; }
			set { settings["GetImages"] = value; }
		}

        [Description("Should noSy optimise images")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool OptImages
        {
            get { return (bool)settings["OptImages"]; }
            set { settings["OptImages"] = value; }
        }

		[Description("Should noSy miminise when a fetch operation begins")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool MinimiseOnFetchStart
		{
			get { return (bool) settings["MinimiseOnFetchStart"]; }
			set { settings["MinimiseOnFetchStart"] = value; }
		}
		
		[Description("Should noSy restore when a fetch operation completes")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool RestoreOnFetchEnd
		{
			// The key is spelled "RestoreOnFetchend", which differs in case from the property
			// name. Hashtable lookups here are case-sensitive, so the getter and setter must keep
			// the same spelling.
			get { return (bool) settings["RestoreOnFetchend"]; }
			set { settings["RestoreOnFetchend"] = value; }
		}
		
		[Description("Should noSy copy the files to the PSP once fetched")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool AutoCopyToPSP
		{
			get { return (bool) settings["AutoCopyToPSP"]; }
			set { settings["AutoCopyToPSP"] = value; }
		}
		
		[Description("Location of file store on PC")]
		[DefaultValue(@"C:\noSyRoot")]
		[Browsable(true)]
		public string PcFilepath
		{
			get { return (string) settings["PcFilepath"]; }
            set
            {
                // Ensures a trailing separator so file names can be appended directly. For
                // example, "D:\store" is stored as "D:\store\", while "D:/store/" is kept as it
                // is. A null value throws before anything is stored.
                if (!value.EndsWith(@"/") && !value.EndsWith(@"\"))
                {
                    value = value + @"\";
                }
                settings["PcFilepath"] = value;
            }
		}
		
		[Description("Location of file store on PSP")]
		[DefaultValue("")]
		[Browsable(true)]
		public string PSPFilepath
		{
			get { return (string) settings["PSPFilepath"]; }
            set
            {
                if (!value.EndsWith(@"/") && !value.EndsWith(@"\"))
                {
                    value = value + @"\";
                }
                settings["PSPFilepath"] = value;
            }
		}
		
		[Description("Should noSy access the Internet via a proxy server")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool UseProxy
		{
			get { return (bool) settings["UseProxy"]; }
			set { settings["UseProxy"] = value; }
		}
		
		[Description("Address of proxy server")]
		[DefaultValue("")]
		[Browsable(true)]
		public string ProxyAddress
		{
			get { return (string) settings["ProxyAddress"]; }
			set { settings["ProxyAddress"] = value; }
		}
		
		[Description("Port number of proxy server")]
		[DefaultValue(0)]
		[Browsable(true)]
		public int ProxyPort
		{
			get { return (int) settings["ProxyPort"]; }
			set { settings["ProxyPort"] = value; }
		}

		[Description("Jobsheet file to load an execute")]
		[DefaultValue("")]
		[Browsable(true)]
		public string SchedulerFile
		{
			get { return (string) settings ["SchedulerFile"]; }
			set { settings ["SchedulerFile"] = value; }
		}
		
		[Description("Trigger time for scheduler")]
		[DefaultValue("")]
		[Browsable(true)]
		public string SchedulerTime
		{
			get { return (string) settings ["SchedulerTime"]; }
			set { settings ["SchedulerTime"] = value; }
		}
		
		[Description("Is the scheduler active")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool SchedulerActive
		{
			get
			{
				// Unlike the other bool getters, this one tolerates a missing key, which is the
				// state after LoadDefaultSettings.
				if (settings ["SchedulerActive"] != null)
					return (bool) settings ["SchedulerActive"];
				else
					return false;
			}
			set
			{
				settings["SchedulerActive"] = value;
			}
		}
		
		#endregion
		
		#region Settings type convertors
		protected enum ColorFormat { NamedColor, ARGBColor }
		
		/// <summary>
		/// Produces "NamedColor:Red" for a named colour, or "ARGBColor:255:10:20:30" for an unnamed
		/// colour with alpha 255, red 10, green 20 and blue 30. DeserializeColor reverses both
		/// formats.
		/// </summary>
		protected static string SerializeColor(Color color)
		{
			if (color.IsNamedColor)
			{
				return String.Format("{0}:{1}", ColorFormat.NamedColor, color.Name);
			}
			else
			{
				return String.Format("{0}:{1}:{2}:{3}:{4}", ColorFormat.ARGBColor, color.A, color.R, color.G, color.B);
			}
		}
		
		protected static Color DeserializeColor(string color)
		{
			// Split the string based on the seperator between the parts, convert the colour type
			// from string to an enum (this can fail if file is damaged), convert the other settings to bytes
			string[] parameters = color.Split(':');
			// Parsing ignores case, and an unknown name throws. A numeric first part such as "7"
			// parses to an undefined value, falls to the default case and returns Color.Empty.
			ColorFormat colformat = (ColorFormat) Enum.Parse(typeof(ColorFormat), parameters[0], true);
			
			// convert the settings stored (array index 1 when split) to a colour value...
			switch (colformat)
			{
				case ColorFormat.NamedColor:
					return Color.FromName(parameters[1]);
				case ColorFormat.ARGBColor:
					byte a, r, g, b;
					// Each channel must be a decimal from 0 to 255. A value such as 300 makes
					// byte.Parse throw, and a missing part makes the index throw.
					a = byte.Parse(parameters[1]);
					r = byte.Parse(parameters[2]);
					g = byte.Parse(parameters[3]);
					b = byte.Parse(parameters[4]);
					return Color.FromArgb(a, r, g, b);
				default:
					return Color.Empty;
			}
		}
		
		protected static XmlFont SerializeFont(Font font)
		{
			return new XmlFont(font);
		}
		protected static Font DeserializeFont(XmlFont font)
		{
			return font.ToFont();
		}
		#endregion

		#region Search code for PSPs
		
		public static System.Collections.Generic.List<string> GetPspPaths()
		{
			System.Collections.Generic.List<string> folders = new System.Collections.Generic.List<string>();
			
			DriveInfo [] lDrives = DriveInfo.GetDrives();
			
			foreach (DriveInfo lDrive in lDrives)
			{
				// Only ready, removable FAT or FAT32 drives are checked, and a drive is listed
				// only if it has a PSP\COMMON folder at its root. For a root of E:\ the entry is
				// E:\PSP\COMMON, and an empty list means no drive matched.
				if (lDrive.IsReady && (lDrive.DriveFormat == "FAT" || lDrive.DriveFormat == "FAT32") && lDrive.DriveType == DriveType.Removable)
				{
					if (Directory.Exists (lDrive.RootDirectory + @"PSP\COMMON"))
					{
						folders.Add(lDrive.RootDirectory + @"PSP\COMMON");
					}
				}
			}
			
			return folders;
		}
		
		#endregion
	}
}
