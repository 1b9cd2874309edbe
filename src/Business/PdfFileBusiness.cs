/*
 * Normalizes the four signature-rectangle coordinates, which arrive as strings, by filling gaps
 * from the two given corners or from defaults, then hands signing to the data-layer object from
 * FactoryData. Reading metadata goes straight through to that same layer.
 */
using System.Windows.Forms;
using FO.Utilities.Entities;
using FO.Utilities.Interfaces;
using FO.Data;

namespace FO.Business
{
    public class PdfFileBusiness : IPdfFile, IFluentInterface
    {
        /// <summary>
        /// The default rectangle runs from (450,50) to (600,100), a box 150 wide and 50 high.
        /// </summary>
        int default_llx = 450;
        int default_lly = 50;
        int default_urx = 600;
        int default_ury = 100;
        
        #region IPdfFile Members

        MetaData IPdfFile.GetMetadata(string systemFilePath, out bool isSigned)
        {
            return FactoryData.GetPdfFileData().GetMetadata(systemFilePath, out isSigned);
        }

        bool IPdfFile.Sign(string inputBase64File, out string outputBase64File, DigitalCertificate digitalCertificate, DigitalSign digitalSign, MetaData metadata, TextBox textBoxDebug, PositionEnum positionEnum, Form formObject, string llx, string lly, string urx, string ury)
        {
            // When only llx and ury are given, the box is built 250 wide and 50 high from them:
            // llx "100" and ury "700" give urx "350" and lly "650".
            if (isNumeric(llx) && isNumeric(ury) && !isNumeric(lly) && !isNumeric(urx))
            {
                urx = (int.Parse(llx) + 250).ToString();
                lly = (int.Parse(ury) - 50).ToString();
            }

            llx = (isNumeric(llx) ? llx : default_llx.ToString());
            lly = (isNumeric(lly) ? lly : default_lly.ToString());
            urx = (isNumeric(urx) ? urx : default_urx.ToString());
            ury = (isNumeric(ury) ? ury : default_ury.ToString());
            
            return FactoryData.GetPdfFileData().Sign(inputBase64File, out outputBase64File, digitalCertificate, digitalSign, metadata, textBoxDebug, positionEnum, formObject, llx, lly, urx, ury);
        }

        #endregion

        /// <summary>
        /// TryParse rejects null, empty and values such as "12.5", so those coordinates fall back
        /// to the defaults above.
        /// </summary>
        private bool isNumeric(string stringValue)
        {
            long number = 0;
            return long.TryParse(stringValue, out number);
        }
    }
}
