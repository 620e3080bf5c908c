/*
 * Lets the user choose a POS printer manufacturer and a matching model before an install step.
 * Choosing a manufacturer refills the model list from one of four fixed arrays. Install Now stores
 * both choices and closes the form, while Install Later clears them and closes it. The choices are
 * read through GetManufacturer and GetModel; null means no choice was made.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Print_Delivery_Order
{
    public partial class FormOpos : Form
    {
        /// <summary>
        /// Both stay null until Install Now is clicked with both lists chosen, and Install Later
        /// resets both to null.
        /// </summary>
        private string manufacturer = null;
        private string model = null;

        /// <summary>
        /// These arrays only supply the model list. Which array is used depends on exact text
        /// comparisons in cBoxManufacturer_SelectedIndexChanged.
        /// </summary>
        private string[] epsonPrinters = {"EPSON TM-H2000 POSPrinter",	"EPSON TM-H5000II POSPrinter",
	"EPSON TM-H5200 POSPrinter",	"EPSON TM-H6000II POSPrinter",
	"EPSON TM-H6000III POSPrinter",	"EPSON TM-H6000IV POSPrinter",
	"EPSON TM-J7000 POSPrinter",	"EPSON TM-J7100 POSPrinter",
	"EPSON TM-J7500 POSPrinter",	"EPSON TM-J7600 POSPrinter",
	"EPSON TM-L90 POSPrinter",	"EPSON TM-L90LinerFree POSPrinter",
	"EPSON TM-P20 POSPrinter",	"EPSON TM-P60 POSPrinter",
	"EPSON TM-P60II POSPrinter",	"EPSON TM-P60IIPEELER POSPrinter",
	"EPSON TM-P80 POSPrinter",	"EPSON TM-P80 POSPrinter 42 Column Mode",
	"EPSON TM-T20 POSPrinter",	"EPSON TM-T20 POSPrinter 42 Column Mode",
	"EPSON TM-T20II POSPrinter",	"EPSON TM-T20II POSPrinter 42 Column Mode",
	"EPSON TM-T70 POSPrinter",	"EPSON TM-T70II POSPrinter",
	"EPSON TM-T81 POSPrinter",	"EPSON TM-T81II POSPrinter",
	"EPSON TM-T82 POSPrinter",	"EPSON TM-T82 POSPrinter 42 Column Mode",
	"EPSON TM-T82II POSPrinter",	"EPSON TM-T82II POSPrinter 42 Column Mode",
	"EPSON TM-T88III POSPrinter",	"EPSON TM-T88IV POSPrinter",
	"EPSON TM-T88V POSPrinter",	"EPSON TM-T90 POSPrinter",
	"EPSON TM-T90II POSPrinter",	"EPSON TM-U220A POSPrinter",
	"EPSON TM-U220B POSPrinter",	"EPSON TM-U220D POSPrinter",
	"EPSON TM-U230 POSPrinter",	"EPSON TM-U675 POSPrinter",
	"EPSON TM-U950 POSPrinter"};
        private string[] starMicronicsPrinters = {
    "MCP20",    "MCP20B",    "MCP21B",
	"MCP30",    "MCP31L",    "MCP31LB",
    "MCP31C",    "MCP31CB",	    "FVP10",    
	"TSP650",    "TSP650II",    "TSP700II",
	"TSP800II",    "SP500M",    "SP700M",    "TUP500",    "TUP900",
    "TSP113LAN",    "TSP143LAN",    "TSP143IIILAN",
	"TSP143IIIW", "TSP143IIIBI"};
        private string[] bixolonPrinters = {"BK3-2",	"BK3-3",
	"SPP-R200",	"SPP-R200II",
	"SPP-R200III",	"SPP-R210",	"SPP-R220",
	"SPP-R300",	"SPP-R310",
	"SPP-R318",	"SPP-R400",	"SPP-R410",
	"SPP-R418",	"SRP-270",	"SRP-275",
	"SRP-275II",	"SRP-275III",	"SRP-280",
	"SRP-330",	"SRP-330II",	"SRP-332II",
	"SRP-340",	"SRP-340II",	"SRP-342II",
	"SRP-350",	"SRP-350II",
	"SRP-350III",	"SRP-350IIK",	"SRP-350IIOBE",
	"SRP-350N",	"SRP-350plus",
	"SRP-350plusF",	"SRP-350plusII",
	"SRP-350plusIII",	"SRP-352III",	"SRP-352plus",
	"SRP-352plusII",	"SRP-352plusIII",	"SRP-370",
	"SRP-372",	"SRP-380",	"SRP-382",	"SRP-383",
	"SRP-500",	"SRP-E300",	"SRP-E302",
	"SRP-E310",	"SRP-E310II",	"SRP-312",
	"SRP-312II",	"SRP-313II",	"SRP-Q200",
    "SRP-Q300",	  "SRP-Q302",
    "SRP-QE300",	"SRP-S300",	"SRP-S300T",	"SRP-103",	"SRP-103II",
	"SRP-103III",	"SRP-103IIP",	"SRP-131"};
        private string[] citizenPrinters = {"CT-D150",	"CT-D151",	"CT-E351",	"CT-E651",
	"CT-S251",	"CT-S281",	"CT-S310",
	"CT-S310II",	"CT-S601",	"CT-S601II",
	"CT-S651",	"CT-S651II",	"CT-S801",
	"CT-S801II",	"CT-S851",	"CT-S851II",
	"CT-S2000",	"CT-S4000"};


        public FormOpos()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns null if the form closed without a confirmed choice.
        /// </summary>
        public string GetManufacturer()
        {
            return manufacturer;
        }
        public string GetModel()
        {
            return model;
        }

        /// <summary>
        /// An information dialog appears each time the form loads, before the user can choose
        /// anything.
        /// </summary>
        private void FormOpos_Load(object sender, EventArgs e)
        {
            MessageBox.Show("Installer will download and install OPOS utilities.\n" +
                "You do NOT have to configure POS printers while installing.\n" +
                "Once installed by this step, you can configure printers anytime, using installed OPOS utility later (Windows - Start - [Installed POS Manufacturer's utility]).\n" +
                "Make sure run as Administrator when configuring printers by selected OPOS utility.\n" +
                "You can install Opos utilities anytime, using this installer.\n" +
                "Almetra installer will install OPOS utilities from POS printer manufacturer you choose during installation process.", "Almetra Installer");



        }
        /// <summary>
        /// Clearing both values makes sure that closing through this button reports no choice.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.manufacturer = null;
            this.model = null;
            Close();
        }

        /// <summary>
        /// Both lists need an item picked from them. Text typed into a combo box without picking an
        /// item leaves SelectedIndex at -1, so it is rejected with a prompt and the form stays
        /// open. The stored values come from each box's Text.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (cBoxManufacturer.SelectedIndex >=0 && cboxModel.SelectedIndex >= 0)
            {
                this.manufacturer = cBoxManufacturer.Text;
                this.model = cboxModel.Text;

                MessageBox.Show("Do not close Printer Delivery Order application while installing.", "OPOS Installer");
                Close();
            }
            else
            {
                MessageBox.Show("Select POS printer manufacturer and model.", "Almetra Installer");
            }

        }

        /// <summary>
        /// The old models and text are cleared so that a model from the previous manufacturer
        /// cannot stay chosen; the model box's SelectedIndex returns to -1, which makes a new
        /// choice necessary. Text is matched against the four exact names in the manufacturer list,
        /// and any other text leaves the model list empty.
        /// </summary>
        private void cBoxManufacturer_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboxModel.Items.Clear();
            cboxModel.Text = "";

            if (cBoxManufacturer.Text == "Epson")
            {
                foreach(string printer in epsonPrinters)
                {
                    cboxModel.Items.Add(printer);
                }
            }
            else if(cBoxManufacturer.Text == "Star Micronics")
            {
                foreach (string printer in starMicronicsPrinters)
                {
                    cboxModel.Items.Add(printer);
                }
            }
            else if (cBoxManufacturer.Text == "Bixolon")
            {
                foreach (string printer in bixolonPrinters)
                {
                    cboxModel.Items.Add(printer);
                }
            }
            else if (cBoxManufacturer.Text == "Citizen")
            {
                foreach (string printer in citizenPrinters)
                {
                    cboxModel.Items.Add(printer);
                }
            }

        }
       

        /// <summary>
        /// Starts the browser executable named in the start info, maximized, on the support page
        /// given in Arguments. Process.Start throws if that executable cannot be found.
        /// </summary>
        private void linkLblStar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("msedge.exe");
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            psi.Arguments = "https://www.starmicronics.com/support/default.aspx";
            System.Diagnostics.Process.Start(psi);
        }
    }
}
