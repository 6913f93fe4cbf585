/*
 * Holds a photo start path and a file size limit, and saves them as a named configuration section.
 * LoadConfig reads that section. If the read throws, the error is logged. If it throws, finds
 * nothing or finds a different type, LoadConfig builds defaults of an empty path and 51200 and
 * writes them back at once. The public SaveConfig writes the current instance under the same name.
 */
using System;
using ConfigurationManager = Microsoft.Practices.EnterpriseLibrary.Configuration.ConfigurationManager;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Информация для создания фото пользователя
	/// </summary>
	public class UserPhotoConfig
	{
		/// <summary>
		/// LoadConfig reads and SaveConfig writes under this name, so renaming it leaves earlier
		/// saved settings unread.
		/// </summary>
		public const string userPhotoConfigurationFileName = "userPhotoConfiguration";

		private string initialPath = "";

		/// <summary>
		/// LoadConfig's fallback repeats the default 51200, so change both together.
		/// </summary>
		private int imageFileLengthLimit = 51200;

		public UserPhotoConfig()
		{
		}

		public UserPhotoConfig(string initialPath, int imageFileLengthLimit)
		{
			this.initialPath = initialPath;
			this.imageFileLengthLimit = imageFileLengthLimit;
		}

		/// <summary>
		/// путь фото
		/// </summary>
		public string InitialPath
		{
			get { return initialPath; }
			set { initialPath = value; }
		}

		/// <summary>
		/// Максимально допустимый размер файла с фото
		/// </summary>
		public int FileLengthLimit
		{
			get { return imageFileLengthLimit; }
			set { imageFileLengthLimit = value; }
		}

		/// <summary>
		/// Загружает конфигурацию фото пользователя
		/// </summary>
		/// <returns></returns>
		public static UserPhotoConfig LoadConfig()
		{
			UserPhotoConfig config = null;

			try
			{
				// The as cast turns a stored object of another type into null, so that case also
				// falls through to the defaults.
				config = ConfigurationManager.GetConfiguration(userPhotoConfigurationFileName) as UserPhotoConfig;
			}
			catch (Exception ex)
			{
				Quest2Logger.Write(ex.Message, LogEventCategory.General);
			}
			if (config == null)
			{
				config = new UserPhotoConfig("", 51200);
				if (config != null)
				{
					SaveConfig(config);
				}
			}
			return config;
		}

		/// <summary>
		/// Сохраняет конфигурацию фото пользователя
		/// </summary>
		public void SaveConfig()
		{
			SaveConfig(this);
		}

		
		private static void SaveConfig(UserPhotoConfig userPhotoConfig)
		{
			WSUtils.WriteConfig(userPhotoConfigurationFileName, userPhotoConfig);
		}
	}
}
