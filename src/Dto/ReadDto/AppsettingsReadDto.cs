/*
 * Carries the app settings row to the client as flags, counts and strings. AutoMapper fills it
 * from the Appsettings entity. AutoMapper's default configuration matches members by name, so
 * renaming a property here without a mapping rule leaves it at its default.
 */
namespace Restuarent_REST_APIs.Dto.ReadDto
{
    public class AppsettingsReadDto
    {
        public int id { get; set; }
        public bool cashinput { get; set; }
        public bool autocustcode { get; set; }
        public int custcodlength { get; set; }
        public string codeprifix { get; set; }
        public bool autoItemCode { get; set; }
        public string icodeprefix { get; set; }
        public int icodelen { get; set; }
        public bool autokeypad { get; set; }
        public bool obyitmfreqncy { get; set; }
        public bool showitmimage { get; set; }
        public bool creditlimit { get; set; }
        public bool custdisplay { get; set; }
        /// <summary>
        /// The settings test stores "COM1" here and expects it back unchanged.
        /// </summary>
        public string vfdport { get; set; }
        public bool hideolinKOT { get; set; }
        /// <summary>
        /// The settings test stores 2 here and expects 2 back through the endpoint.
        /// </summary>
        public int kotprintcopy { get; set; }
        public int billprintCopy { get; set; }
        public int stldprintcopy { get; set; }
        public int pagefooter { get; set; }
        public bool PrintWtoutRate { get; set; }
        public string DbBkpPath { get; set; }
        public bool PrintinA4 { get; set; }
        public int itmfrqncy { get; set; }
        public int defOrdrType { get; set; }
        public bool bulksetlmnt { get; set; }
        public bool havetax { get; set; }
        public int MenuIBtnUI { get; set; }
        public int PrintType { get; set; }
        public bool KotmasterPrint { get; set; }
        public string KotmasterPrinter { get; set; }
        public bool multikot { get; set; }
        public bool roundoff { get; set; }
        public bool VoidKOt { get; set; }
    }
}
