using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// Helpers for scaling, cropping and saving images with GDI+. The returned bitmaps belong to the
/// caller.
/// </summary>
public static class CImageOperations
{
    #region publid static functions
    /// <summary>
    /// Fit the image into the new size dimensions
    /// </summary>
    /// <param name="sMaxSize">New Size</param>
    /// <param name="objOriginal">Original Image</param>
    /// <param name="blnFitAll">if True then whole image will be included</param>
    /// <returns>Updated Bitmap</returns>
    public static Bitmap ResizeImage(Size sMaxSize, Bitmap objOriginal, bool blnFitAll)
    {
        // NewDimensions fits the whole image when blnFitAll is set and otherwise fills sMaxSize,
        // leaving the overflow to the crop.
        Size sNewSize = NewDimensions(sMaxSize, objOriginal.Size, blnFitAll);

        if (blnFitAll)
        {
            return new Bitmap(objOriginal, sNewSize);
        }
        else
        {
            Bitmap objTemp = new Bitmap(objOriginal, sNewSize);
            Rectangle objCopy = NewCropArea(sMaxSize, sNewSize);
            // Copies the crop rectangle into a new bitmap. The rectangle must lie inside objTemp.
            Bitmap objNew = objTemp.Clone(objCopy, objTemp.PixelFormat);
            return objNew;
        }
    }

    /// <summary>
    /// Get The new image dimension
    /// </summary>
    /// <param name="sMaxSize">The maximum size we are looking to fit the image into.</param>
    /// <param name="sOriginal">Original Size</param>
    /// <param name="blnFitAll">if we need the entire image</param>
    /// <returns>new image dimensions</returns>
    public static Size NewDimensions(Size sMaxSize, Size sOriginal, bool blnFitAll)
    {
        float fltScaleX = 0;
        float fltScaleY = 0;
        float fltScale = 0;
        int intWidth = sOriginal.Width;
        int intHeight = sOriginal.Height;
        float fltMaxWidth = sMaxSize.Width;
        float fltMaxHeight = sMaxSize.Height;

        fltScaleX = fltMaxWidth / intWidth;
        fltScaleY = fltMaxHeight / intHeight;

        // With blnFitAll the smaller ratio keeps both sides within sMaxSize; otherwise the larger
        // ratio fills it. For example, 400x200 into 100x100
        // gives ratios 0.25 and 0.5, so the scale is 0.25 and the result 100x50. Small images are
        // enlarged: 50x25 gives a scale of 2 and 100x50.
        if ((fltScaleY < fltScaleX) == blnFitAll)
        {
            fltScale = fltScaleY;
        }
        else
        {
            fltScale = fltScaleX;
        }

        // Casting truncates, so a side can end up one pixel short of the target.
        int intNewWidth = (int)(intWidth * fltScale);
        int intNewHeight = (int)(intHeight * fltScale);

        return new Size(intNewWidth, intNewHeight);
    }

    /// <summary>
    /// Get the image new crop area
    /// </summary>
    /// <param name="sMaxSize">Maximum image size we are looking to fit into</param>
    /// <param name="sNewSize">Cropped Size</param>
    /// <returns>Rectanlge (old ractangle x,y and new width and Height)</returns>
    public static Rectangle NewCropArea(Size sMaxSize, Size sNewSize)
    {
        Int32 intX;
        Int32 intY;
        Int32 intWidth;
        Int32 intHeight;

        // For sizes from NewDimensions fitting the whole image these differences are zero or negative.
        int intWidthDifference = sNewSize.Width - sMaxSize.Width;
        int intHeightDifference = sNewSize.Height - sMaxSize.Height;

        // For example, 100x50 in 100x100 gives differences 0 and -50, so the second branch returns
        // x 0, y 0, 100x50, which is the whole resized image.
        if (intWidthDifference < intHeightDifference)
        {
            intX = 0;
            intWidth = sNewSize.Width;
            intY = intHeightDifference / 2;
            intHeight = sMaxSize.Height;
        }
        else if (intWidthDifference > intHeightDifference)
        {
            intX = intWidthDifference / 2;
            intWidth = sMaxSize.Width;
            intY = 0;
            intHeight = sNewSize.Height;
        }
        else
        {
            // Truncation in NewDimensions can leave both sides one pixel short of sMaxSize.
            intX = 0;
            intWidth = Math.Min(sMaxSize.Width, sNewSize.Width);
            intY = 0;
            intHeight = Math.Min(sMaxSize.Height, sNewSize.Height);
        }

        return new Rectangle(intX, intY, intWidth, intHeight);
    }

    /// <summary>
    ///  Save JPG Image to the file using the compression provided
    /// </summary>
    /// <param name="objImage">Image</param>
    /// <param name="strFullName">File Full Path</param>
    /// <param name="intCompression">Compression</param>
    public static void SaveJpegImage(Image objImage, String strFullName, Int64 intCompression)
    {
        EncoderParameters objEncParam = new EncoderParameters(1);

        // Quality is passed as Int64 because the JPEG encoder expects a Long parameter. It accepts
        // 0 to 100, where higher means better quality and a larger file.
        EncoderParameter objParam = new EncoderParameter(
                                                        System.Drawing.Imaging.Encoder.Quality, intCompression);

        objEncParam.Param[0] = objParam;

        objImage.Save(strFullName, GetImageCodecInfo(ImageFormat.Jpeg), objEncParam);
    }

    /// <summary>
    /// Get Codec Info
    /// </summary>
    /// <param name="format">Image Format</param>
    /// <returns>Image Code Info</returns>
    public static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
    {
        // Searches the installed encoders and returns null when none matches the format's Guid.
        ImageCodecInfo[] arrImageDecoder = ImageCodecInfo.GetImageEncoders();
        foreach (ImageCodecInfo objDecoder in arrImageDecoder)
        {
            if (objDecoder.FormatID == format.Guid)
            {
                return objDecoder;
            }
        }
        return null ;
    }
    #endregion
}
