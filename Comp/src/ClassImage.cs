/*
 * Holds one picture and converts it to a row-height thumbnail and to and from a byte array.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data.OleDb;

namespace Comp {
	// Изображение
	public class ClassImage {
		private Image _Photo;
		
		public Image Photo {
			get {return _Photo;}
			set {_Photo = value;}
		}

		// Миниатюра с заданной высотой строки
		public Image miniPhoto {
			get {
				if (_Photo == null)
					return null;
				else {
					int newHeight = ClassConfig.glRowH-2;
					// Width keeps the aspect ratio, multiplying before dividing so integer
					// division loses less; with glRowH 22 and a 400x200 photo the thumbnail is
					// 40x20.
					int newWidth  = newHeight * _Photo.Width / _Photo.Height;
					return _Photo.GetThumbnailImage(newWidth, newHeight, null, IntPtr.Zero);
				}
			}
		}
		
		// Фотография как OLE объект (байты)
		public byte[] olePhoto {
			get {
				ImageConverter converter = new ImageConverter();
				byte[] iArray = (byte[])converter.ConvertTo(_Photo, typeof(byte[]));
				return iArray;
			}
			set {
				if (value != null) {
					// The stream is left open because Image.FromStream needs it for the image's
					// lifetime.
					MemoryStream stream = new MemoryStream(value);
					_Photo = Image.FromStream(stream);
				} else
					_Photo = null;
			}
		}
		
		// Конструктор
		public ClassImage() {
			_Photo = null;
		}
		
	}// Класс
}
