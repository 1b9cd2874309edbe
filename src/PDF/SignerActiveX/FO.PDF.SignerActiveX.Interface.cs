/*
 * COM-visible interface of the ActiveX control; Display takes base64 data plus rectangle
 * coordinates as strings.
 */
using System;
using System.Runtime.InteropServices;

namespace FO.PDF.SignerActiveX
{
    [ComVisibleAttribute(true)]
    public interface AxClassMain
    {

        void Display(String Base64Data, String OtherParamValue, String llx, String lly, String urx, String ury);

    }
}
