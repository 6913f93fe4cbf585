/*
 * Holds a named four-part version number and renders it as text for display and comparison. The
 * number can come from explicit values, from an assembly's name or from the property setters. Both
 * comparison methods read the passed object's fields directly, so they expect a non-null argument.
 */
using System;
using System.Reflection;
namespace Pribeza.Quest2.CommonLibrary.Classes.ConfigData
{
	[Serializable()]
	public class VersionComponent
	{
		private string name = "";
		/// <summary>
		/// Name description
		/// </summary>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		private int major = 0;
        [GetFromDB()]
		public int Major
		{
			get { return major; }
			set { major = value; }
		}

		private int minor = 0;
        [GetFromDB()]
		public int Minor
		{
			get { return minor; }
			set { minor = value; }
		}

		private int build = 0;
        [GetFromDB()]
		public int Build
		{
			get { return build; }
			set { build = value; }
		}

		private int revision = 0;
        [GetFromDB()]
		public int Revision
		{
			get { return revision; }
			set { revision = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public VersionComponent()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public VersionComponent(string name, int major, int minor, int build, int revision)
		{
			this.Name = name;
			this.Major = major;
			this.Minor = minor;
			this.Build = build;
			this.Revision = revision;
		}

		public string Description
		{
			get { return String.Format("{0}.{1}.{2}.{3}", this.Major, this.Minor, this.Build, this.Revision); }
		}
		public string VisibleDescription
		{
			get
			{
				if (Build > 0) return String.Format("{0}.{1} SP {2}", Major, Minor, Build);
				return Description;
			}
		}

		public bool IsEqualVersionNumber(VersionComponent ver)
		{
			return ver.Build == this.Build && ver.Minor == this.Minor && ver.Major == this.Major && ver.Revision == this.Revision;
		}

		public bool IsEqualGeneralVersionNumber(VersionComponent ver)
		{
			return ver.Minor == this.Minor && ver.Major == this.Major;
		}

		public VersionComponent(Assembly assembly)
		{
			// The name and all four numbers are taken from the assembly's identity as reported by
			// GetName.
			AssemblyName assemblyName = assembly.GetName();
			this.Name = assemblyName.Name;
			this.Major = assemblyName.Version.Major;
			this.Minor = assemblyName.Version.Minor;
			this.Build = assemblyName.Version.Build;
			this.Revision = assemblyName.Version.Revision;
		}
	}
}
