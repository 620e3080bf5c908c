/*
 * Plain settings holders with no logic. ClassPrinterInfo owns a list of Printer entries alongside
 * its contact, mail and print options. Both classes carry their own copy count and test-passed
 * flag.
 */
using System.Collections.Generic;

namespace Print_Delivery_Order
{
    public class ClassPrinterInfo
    {
        public string BusinessId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string WebSite { get; set; }
        /// <summary>
        /// No initializer, so this list is null until assigned.
        /// </summary>
        public List<Printer> PrinterList { get; set; }
        public string EmailAddress { get; set; }
        public string EmailPassword { get; set; }
        public string PopServer { get; set; }
        public int PopPort { get; set; }
        public bool UseSSL { get; set; }
        public bool EmailTestPassed { get; set; }
        public bool PrinterTestPassed { get; set; }
        public bool AutoConfirm { get; set; }
        public string Footer { get; set; }
        public int NumOfCopy { get; set; }
        public string PrintType { get; set; }
    }

    public class Printer
    {
        public string PrinterName { get; set; }
        public string CopyType { get; set; }
        /// <summary>
        /// A per-printer count, separate from NumOfCopy on ClassPrinterInfo; nothing here links the
        /// two.
        /// </summary>
        public int NumberOfCopy { get; set; }
        public bool TestPassed { get; set; }
    }
}
