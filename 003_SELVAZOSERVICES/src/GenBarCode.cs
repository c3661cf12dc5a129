/*
 * Turns a string into a barcode image: either a QR code made with the ThoughtWorks encoder and
 * saved as PNG, or a Code 128 image from Code128Rendering. Both methods upper-case the input
 * first, then return the image as Base64 text or as raw bytes.
 */
using System;
using System.Linq;
using ThoughtWorks.QRCode.Codec;
using System.IO;
using System.Drawing.Imaging;

namespace SELVAZO.SERVICES
{
    public class GenBarCode
    {
        public static string CreateBarCodeBase64String(string inputString, bool Qrcode)
        {
            // Upper-casing is needed because alphanumeric QR mode accepts only capital letters,
            // digits and a few symbols.
            inputString = inputString.ToUpper();
            if (Qrcode)
            {
                

                QRCodeEncoder encoder = new QRCodeEncoder();
                encoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC; 

                var image = encoder.Encode(inputString);
                MemoryStream stream = new MemoryStream();
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);

                return Convert.ToBase64String(stream.ToArray());
            }
            else
            {
                return Code128Rendering.MakeBarcodeImageByteString(inputString, 1, true);
            }
        }


        public static byte[] CreateBarCodeImageByte(string inputString, bool Qrcode)
        {
            inputString = inputString.ToUpper();
            if (Qrcode)
            {


                QRCodeEncoder encoder = new QRCodeEncoder();
                // Each QR module becomes 12 pixels wide, so this image is larger than the Base64
                // method's, which leaves the scale unset.
                encoder.QRCodeScale = 12;
                encoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.ALPHA_NUMERIC;

                var image = encoder.Encode(inputString);
                MemoryStream stream = new MemoryStream();
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);

                return stream.ToArray();
            }
            else
            {
                return Code128Rendering.MakeBarcodeImageByte(inputString, 1, true);
            }
                
        }
    }
}
