/*
 * Static holders for the shared resource wrappers and two images read from the resources. Static
 * initializers run in textual order, so resResource exists before DefaultPhoto and NoEventPhoto
 * read through its _rm.
 */
using System.Resources;
using System.Drawing;

namespace Pribeza.Quest2.CommonLibrary
{
	/// <summary>
	/// Класс, позволяющий получить доступ к библиотечным объектам.
	/// </summary>
	public abstract class CommonLibraryContext
	{
        public static __Quest2LoggerResource lsResourse = new __Quest2LoggerResource();
        public static __ResourceEvent resEvent = new __ResourceEvent();
        public static __Resources resResource = new __Resources();
        public static Image DefaultPhoto = (Image)resResource._rm.GetObject("DefaultPhoto");
        public static Image NoEventPhoto = (Image)resResource._rm.GetObject("NoEventPhoto");
		protected CommonLibraryContext()
		{
		}
	}
}
