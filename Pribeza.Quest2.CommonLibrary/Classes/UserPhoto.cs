using System;
using System.IO;
using System.Drawing;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    /// <summary>
    /// Фотография полльзователя
    /// </summary>
	[Serializable]
    public class UserPhoto : DatabaseObject
    {
        /// <summary>
        /// Поток - картинка
        /// </summary>
        protected MemoryStream memoryImage;
        /// <summary>
        /// Картинка в формате Base64
        /// </summary>
        protected String imageTMP = "";
        /// <summary>
        /// Базовый конструктор
        /// </summary>
        public UserPhoto()
        {
        }
        /// <summary>
        /// Конструктор на основе потока
        /// </summary>
        /// <param name="memoryImage">картинка</param>
        public UserPhoto(System.IO.MemoryStream memoryImage)
        {
            // The stream is kept as given and the Base64 copy stays empty. Only the
            // UserPhotoStream setter fills both.
            this.memoryImage = memoryImage;
        }

        /// <summary>
        /// Получить фотографию сотрудника
        /// </summary>
        /// <param name="logicServerConnection">Канал связи с сервером</param>
        /// <param name="userID">Код сотрудника</param>
        /// <returns></returns>
        public static UserPhoto GetUserPhotoFromDB(Pribeza.Quest2.CommonLibrary.Interface.ILogicServerForWorkStation logicServerConnection, int userID)
        {
            // The method returns null when there is no connection or when any step below fails.
            UserPhoto userPhoto = null;
            // Получим объект
            if (logicServerConnection != null)
            {
                DatabaseObject dbObj;
                try
                {
                    //Получить объект из БД
                    logicServerConnection.GetDatabaseObjectById(typeof(UserPhoto), userID, out dbObj);
                    // If the server returns nothing or an object of another type, this cast yields
                    // null and the next line throws. The catch below then logs it, and the method
                    // returns null.
                    userPhoto = dbObj as UserPhoto;
                    // Восстановить из TMP в MS
                    if (userPhoto.imageTMP.Length > 0)
                    {
                        // Временная картинка - Base64
                        userPhoto.UserPhotoStream = Convert.FromBase64String(userPhoto.imageTMP);
                    }
                    else
                    {
                        userPhoto.UserPhotoStream = null;
                    }
                }
                catch (Exception ex)
                {
                    dbObj = null;
                    userPhoto = null;
                    // Запишем в файл
                    Quest2Logger.Write(ex, false);
                }
            }
            return userPhoto;
        }



        // Поток - картинка
		/// <summary>
		/// Image binary data
		/// </summary>
        [GetFromDB]
        public byte[] UserPhotoStream
        {
            // The setter keeps two copies of the data: the Base64 string and a stream sized
            // exactly to the bytes. A null value changes neither.
            set
            {
                // фАЙЛ - КАРТИНКА
                byte[] tmp = value;
                // Перегоним
                if (tmp != null)
                {
                    // Превратим в Base64
                    this.imageTMP = Convert.ToBase64String(tmp);
                    // Определим размер потока картинки
                    int imageSize = tmp.Length;
                    // Создадим MemoryStream заданного размера
                    this.memoryImage = new MemoryStream(imageSize);
                    if (this.memoryImage != null)
                    {
                        // Запишем данные в поток
                        this.memoryImage.Write(tmp, 0, imageSize);
                    }
                }
            }

        }


        /// <summary> 
        /// Возвращает картинку из потока
        /// </summary>
        public Image Image
        {
            get 
            {
                // Создадим полноценную картинку
                if (this.memoryImage != null)
                {
                    // Write in the setter leaves Position at the end, so the stream is rewound
                    // before decoding. GDI+ needs the stream kept open for as long as the returned
                    // Image is used.
                    this.memoryImage.Position = 0;
                    return Image.FromStream(memoryImage);
                }
                return null;
            }
        }
 
        /// <summary> 
        /// Возвращает картинку в виде массива байт
        /// </summary>
        public byte[] BinaryData
        {
            get 
            {
                if (this.memoryImage != null)
                {
                    // GetBuffer returns the stream's whole internal array, not a copy. For a
                    // stream built by the UserPhotoStream setter, the capacity equals the data
                    // length, so the array holds exactly the image bytes.
                    return this.memoryImage.GetBuffer();
                }
                return null;
            }
        }
 


        /// <summary>
        /// Подходящий размер картинки
        /// </summary>
        /// <param name="imageSize">размер картинки</param>
        /// <param name="boundsSize">заданный размер</param>
        /// <returns>Вычисленный размер</returns>
        private static Size FitSize(Size imageSize, Size boundsSize) 
		{
            // Размер изображения
			Size result = imageSize;

			// Only the longer side, or the width for a square image, is set to the bound. The
			// other side keeps the aspect ratio, is truncated, and is not checked against the
			// bounds. Example: 1000x333 into 100x100 gives ratio 0.1 and 100x33, while 600x800
			// gives 75x100.
			if (imageSize.Width >= imageSize.Height) 
			{
				result.Width = boundsSize.Width;
				float ratio = (float)result.Width/(float)imageSize.Width;
				result.Height = (int)(ratio*imageSize.Height);
			}
			else 
			{
				result.Height = boundsSize.Height;
				float ratio = (float)result.Height/(float)imageSize.Height;
				result.Width = (int)(ratio*imageSize.Width);
			}

			return result;
		}
        
        /// <summary>
        /// Получить изображение на основе размера
        /// </summary>
        /// <param name="boundSize">размер</param>
        /// <returns>изображение</returns>
		public System.Drawing.Image GetThumbnailImage(Size boundSize) 
		{
            // Выделим память под картинку
            Bitmap sourceImage = null;
            // Получим картинку 
            Bitmap resultImage = null;
            // Определим картинку
            if (this.memoryImage != null)
            {
                this.memoryImage.Position = 0;

                try
                {
                    // Определяем картинку
                    sourceImage = new Bitmap(this.memoryImage);
                    // Определяем картинку
                    resultImage = new Bitmap(boundSize.Width, boundSize.Height);
                }
                catch
                {
                    // An undecodable stream, or a bound size the Bitmap constructor rejects such
                    // as a zero width, gives null. Without a stored stream, resultImage also stays
                    // null.
                    return null;
                }
            }
            // Размер картинки - тот что остался
            Size imageSize;
            // Прямоугольник
            Rectangle destRect;
            // Graphics
            System.Drawing.Graphics g;
            // Определим картинку после всех Resize
            if (sourceImage != null)
            {
                // Определим результирующий размер картинки
                imageSize = FitSize(sourceImage.Size, boundSize);
                // Определим результирующий прямоугольник
                destRect = new Rectangle((boundSize.Width - imageSize.Width) / 2, (boundSize.Height - imageSize.Height) / 2,
                    imageSize.Width, imageSize.Height);
                // Во временную картинку рисуем картинку
                if ((resultImage != null) && (!object.ReferenceEquals(null, destRect)))
                {
                    // Определим  Graphics
                    g = Graphics.FromImage(resultImage);
                    if (g != null)
                    {
                        // Возьмем рисунок и впихнем в результат
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        // The fitted image is centred, and the margins keep the new bitmap's
                        // initial pixels. Example: 100x75 inside 100x100 is drawn at (0, 12),
                        // since integer division drops the half pixel.
                        g.DrawImage(sourceImage, destRect);
                    }
                }
            }
            // Вернем то что в конце концов достигнем
            return resultImage;
		}

        /// <summary>
        /// Является ли изображением JPG
        /// </summary>
        /// <param name="memoryImage">изображение</param>
        /// <returns>true-да,false-нет</returns>
        public static bool IsContainCorrectJPG(MemoryStream memoryImage)
        {
            // Выделим память под картинку
            Bitmap sourceImage = null;
            // Any exception while decoding is swallowed, so unreadable data yields false rather
            // than an error.
            try
            {
                // Определяем картинку
                sourceImage = new Bitmap(memoryImage);
            }
            catch
            {
            }
            // Определяем картинку, проверяем GUID
            return ((sourceImage != null) && (sourceImage.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Jpeg.Guid));
        }
    }


}
