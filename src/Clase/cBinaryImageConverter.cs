/*
 * Turns a bound System.Drawing.Image into a WPF BitmapImage: xComun.imageToByteArray supplies its
 * bytes, a MemoryStream wraps them, and the stream is decoded; null or any other value yields
 * null.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using xCore;

namespace ERP.Clase
{
    public class cBinaryImageConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value is System.Drawing.Image)
            {
                MemoryStream ms = new MemoryStream(xComun.imageToByteArray((System.Drawing.Image)value));

                BitmapImage bitmapImage = new BitmapImage();
                // StreamSource must be set between BeginInit and EndInit, where the bitmap is
                // built from the stream.
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = ms;
                bitmapImage.EndInit();

                return bitmapImage;
            }

            return null;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
