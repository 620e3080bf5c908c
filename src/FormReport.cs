/*
 * Builds a sales report form that reads per-order log lines for two delivery services from the
 * program's log folder and charts them. On load, the company totals are seeded, log files from the
 * current and two previous months are parsed into one order list per service plus running totals,
 * and then the chart is drawn. Each radio-button click redraws the chart from the lists held in
 * memory, without rereading files. The pie view uses the per-company totals, while the column and
 * line views sum orders per calendar day through GetCompanySalesAmount.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Print_Delivery_Order
{
    public class FormReport : Form
    {
        /// <summary>
        /// Folder that ReadFiles scans; it is copied from Program.logDir when the form is
        /// constructed.
        /// </summary>
        string programLogFolder = Program.logDir;
        /// <summary>
        /// ReadFiles fills these lists with one entry per log line, and GetCompanySalesAmount scans
        /// them for daily sums; companyList holds one running total per name in companies.
        /// </summary>
        List<DoorDashOrder> doorDashList = new List<DoorDashOrder>();
        List<GrubhubOrder> grubhubList = new List<GrubhubOrder>();
        List<Company> companyList = new List<Company>();
        public class DoorDashOrder
        {
            public DateTime Time { get; set; }
            public decimal Amount { get; set; }

        }
        public class GrubhubOrder
        {
            public DateTime Time { get; set; }
            public decimal Amount { get; set; }

        }
        public class Company
        {
            public string CompanyName { get; set; }
            public decimal TotalSales { get; set; }

        }
        /// <summary>
        /// Scratch fields holding the most recently created order and company; the lists keep their
        /// own references, so reassigning these fields does not change stored entries.
        /// </summary>
        DoorDashOrder doorDashOrder;
        GrubhubOrder grubHubOrder;
        Company company;
        /// <summary>
        /// Sum of every parsed amount across both services, kept as a double; the pie chart divides
        /// each company total by it to get that company's share.
        /// </summary>
        double allTotal = 0;
        /// <summary>
        /// Order and spelling matter here. SetCompanies and the "All" column chart follow this
        /// order, and each name must equal the file prefix checked in ReadFiles and a case in
        /// GetCompanySalesAmount, or its totals stay zero.
        /// </summary>
        string[] companies = { "DoorDash", "Grubhub" };

        private System.ComponentModel.IContainer components = null;

        private Panel panelMain;
        private Button btnClose;
        private Chart chart1;
        private GroupBox groupBoxCompany;
        private RadioButton rbtnAll;
        private RadioButton rbtnGrubhub;
        private RadioButton rbtnDoorDash;
        private GroupBox groupBoxType;
        private RadioButton rbtnMonth;
        private RadioButton rbtnWeek;
        private GroupBox gBoxChartType;
        private RadioButton rbtnPie;
        private RadioButton rbtnCylinder;
        private RadioButton rbtnLine;

        public FormReport()
        {
            InitializeComponent();
        }

        private void FormReport_Load(object sender, EventArgs e)
        {
            // SetCompanies has to run first, because ReadFiles adds to a total only when it finds
            // a matching entry in companyList. With the designer defaults (All, Week and Sylinder
            // checked), the first chart is a stacked weekly column chart of both services.
            SetCompanies();
            ReadFiles();
            CreateChart();
        }

        /// <summary>
        /// Adds one zero-total entry per name in companies, in the same order, so the pie slices
        /// also follow that order.
        /// </summary>
        private void SetCompanies()
        {
            for (int c = 0; c < companies.Length; c++)
            {
                company = new Company() { CompanyName = companies[c], TotalSales = 0 };
                companyList.Add(company);
            }
        }

        private void CreateChart()
        {
            // Any choice other than Pie, including Line, goes to CreateChartCylinder, which then
            // picks between column and spline drawing itself.
            if (rbtnPie.Checked)
            {
                CreateChartPie();
            }
            else
            {
                CreateChartCylinder();
            }
        }

        private void ReadFiles()
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(programLogFolder);
            System.IO.FileInfo[] files = null;
            List<System.IO.FileInfo[]> allFiles = new List<System.IO.FileInfo[]>();
            System.IO.StreamReader srFileReader = null;
            string lineData = null;
            string year_month = null;

            // i = 0, 1, 2 covers the current month and the two before it. AddMonths crosses year
            // boundaries, so in January the other two patterns use December and November of the
            // previous year.
            for (int i = 0; i < 3; i++)
            {
                DateTime date = DateTime.Now.AddMonths(-i);
                year_month = date.Year.ToString("0000") + date.Month.ToString("00");
                // The pattern matches any file name that contains the four-digit year and
                // two-digit month anywhere; for month 3 it is "*" + year + "03*".
                files = di.GetFiles("*" + year_month + "*");

                // Months with no matching files are left out, so allFiles can end up empty and
                // then nothing is read.
                if (files.Length == 0) continue;

                allFiles.Add(files);
            }

            // One try block wraps all files, so the first line that fails to parse stops reading
            // of every remaining file. Orders added before the failure stay in the lists and
            // totals.
            try
            {
                foreach (System.IO.FileInfo[] listFiles in allFiles)
                {
                    foreach (System.IO.FileInfo fileInfo in listFiles)
                    {
                        // Other files in the folder that match the month pattern are ignored.
                        if (fileInfo.Name.StartsWith("DoorDash") || fileInfo.Name.StartsWith("Grubhub"))
                        {
                            srFileReader = new System.IO.StreamReader(System.IO.Path.Combine(programLogFolder, fileInfo.Name));

                            while ((lineData = srFileReader.ReadLine()) != null)
                            {
                                if (fileInfo.Name.StartsWith("DoorDash"))
                                {
                                    // A line is split on '@': the first field must parse as a
                                    // date, and the third must hold a ':' whose right side, after
                                    // blanks and leading '$' signs are trimmed, parses as a decimal.
                                    // For "x@y@Total:$12.50" the amount is 12.50.
                                    doorDashOrder = new DoorDashOrder()
                                    {
                                        Time = Convert.ToDateTime(lineData.Split('@')[0]),
                                        Amount = Convert.ToDecimal(lineData.Split('@')[2].Split(':')[1].Trim().TrimStart('$')),
                                    };

                                    doorDashList.Add(doorDashOrder);

                                    // Only the entry named DoorDash gets the amount. allTotal
                                    // grows inside the match, so an amount counts toward the pie
                                    // total only if its company was seeded.
                                    for (int c = 0; c < companyList.Count; c++)
                                    {
                                        if (companyList[c].CompanyName == "DoorDash")
                                        {
                                            companyList[c].TotalSales += doorDashOrder.Amount;
                                            allTotal += Convert.ToDouble(doorDashOrder.Amount);
                                        }
                                    }
                                }
                                else if (fileInfo.Name.StartsWith("Grubhub"))
                                {
                                    // Grubhub lines are parsed with the same '@' and ':' layout as
                                    // DoorDash lines.
                                    grubHubOrder = new GrubhubOrder()
                                    {
                                        Time = Convert.ToDateTime(lineData.Split('@')[0]),
                                        Amount = Convert.ToDecimal(lineData.Split('@')[2].Split(':')[1].Trim().TrimStart('$')),
                                    };

                                    grubhubList.Add(grubHubOrder);

                                    for (int c = 0; c < companyList.Count; c++)
                                    {
                                        if (companyList[c].CompanyName == "Grubhub")
                                        {
                                            companyList[c].TotalSales += grubHubOrder.Amount;
                                            allTotal += Convert.ToDouble(grubHubOrder.Amount);
                                        }
                                    }
                                }
                            }
                            // An exception thrown while parsing closes the file in the catch below.
                            srFileReader.Close();
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                if (srFileReader != null) srFileReader.Close();
                // The error is only logged; the form still draws a chart from whatever was read
                // before the failure.
                ClassUtil.WriteLogFile("Error on reading files - " + ex.Message);
            }

        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CreateChartPie()
        {
            // The title date is the first day of the month two months back, which is where the
            // three-month window that ReadFiles loads begins. The month is not zero-padded, so
            // month 3 prints as "-3-01".
            DateTime fromDate = DateTime.Now.AddMonths(-2);
            string sFromDate = fromDate.Year + "-" + fromDate.Month + "-01";
            string chartName = "Sales";
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            DataPoint[] points = new DataPoint[companies.Length];
            double amount = 0;
            // Clearing removes the designer's default area, legend and series as well as any
            // earlier chart, so each redraw starts from an empty chart.
            chart1.ChartAreas.Clear();
            chart1.Legends.Clear();
            chart1.Series.Clear();
            chart1.Titles.Clear();

            chart1.ChartAreas.Add(chartArea1);
            legend1.Name = chartName;

            chart1.Legends.Add(legend1);

            chart1.Titles.Add("All in % Since " + sFromDate);

            series1.Name = "Item";
            series1.ChartType = SeriesChartType.Pie;
            series1.CustomProperties = "PieDrawingStyle=SoftEdge";
            series1.IsValueShownAsLabel = false;

            // The pie ignores the company and week/month choices and always shows each seeded
            // company's three-month total.
            for (int i = 0; i < companyList.Count; i++)
            {
                amount = Convert.ToDouble(companyList[i].TotalSales);

                points[i] = new DataPoint(0, amount);
                points[i].LegendText = companyList[i].CompanyName;

                // Zero-amount slices get no label. Whenever a label is built, amount > 0 implies
                // allTotal > 0, so the division is defined. For totals of 30 and 10, allTotal is
                // 40 and the first label shows 30 in the current culture's currency format
                // followed by "[75.00%]".
                if (amount > 0)
                {
                    points[i].Label = amount.ToString("C2") + "[" + (amount / allTotal).ToString("P2") + "]";
                }

                series1.Points.Add(points[i]);
            }

            chart1.Series.Add(series1);
        }
        
        private void CreateChartCylinder()
        {
            string chartName = "Company";
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series[] series;
            DateTime date;
            string reportType = null;
            string reportTitle = null;
            int days = 0;

            chart1.ChartAreas.Clear();
            chart1.Legends.Clear();
            chart1.Series.Clear();
            chart1.Titles.Clear();

            if (rbtnAll.Checked)
            {
                reportType = "All";
            }
            else if (rbtnDoorDash.Checked)
            {
                reportType = "DoorDash";
            }
            else
            {
                reportType = "Grubhub";
            }

            // Any state other than Week, which means Month, uses a fixed 31-day span regardless of
            // the calendar month's length.
            if (rbtnWeek.Checked)
            {
                days = 7;
                reportTitle = reportType + " Week Report";
            }
            else
            {
                days = 31;
                reportTitle = reportType + " Month Report";
            }

            // Truncating to midnight makes whole-day OADate steps land on day boundaries. For a
            // week report, the axis runs from midnight seven days ago to midnight tomorrow, and
            // the points sit at date + 1 through date + 7, so the last one is today. The end label
            // is hidden so that tomorrow's date is not printed.
            date = DateTime.Now.AddDays(-days);
            date = new DateTime(date.Year, date.Month, date.Day);
            chartArea1.AxisX.LabelStyle.Interval = 1;
            chartArea1.AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Days;
            chartArea1.AxisX.LabelStyle.Format = "MM-dd";
            chartArea1.AxisX.Minimum = date.ToOADate();
            chartArea1.AxisX.Maximum = date.AddDays(days + 1).ToOADate();
            chartArea1.AxisX.LabelStyle.IsEndLabelVisible = false;
            chartArea1.AxisX.MajorGrid.Interval = 1;
            chartArea1.AxisX.Title = "Days";
            chartArea1.AxisY.Title = "Amount";

            chart1.ChartAreas.Add(chartArea1);
            legend1.Name = chartName;

            // Only the all-company chart gets a legend; a single-company chart names its company
            // in the title.
            if (reportType == "All")
            {
                chart1.Legends.Add(legend1);
            }

            chart1.Titles.Add(reportTitle);

            if (reportType == "All")
            {
                series = new Series[companies.Length];
                DataPoint[][] dataPoints = new DataPoint[companies.Length][];

                // Creates one series per company on the same day positions. As StackedColumn, the
                // two services' amounts stack into one column per day; as Spline, they are drawn
                // as separate curves.
                for (int i = 0; i < companies.Length; i++)
                {
                    series[i] = new Series();
                    series[i].Name = companies[i];

                    if (rbtnCylinder.Checked)
                    {
                        series[i].ChartType = SeriesChartType.StackedColumn;
                        series[i].CustomProperties = "DrawingStyle=Cylinder";
                    }
                    else
                    {
                        series[i].ChartType = SeriesChartType.Spline;
                    }

                    dataPoints[i] = new DataPoint[days];

                    for (int d = 0; d < days; d++)
                    {
                        // x is the day's OADate value and y is the sum of this company's orders on
                        // that calendar day.
                        dataPoints[i][d] = new DataPoint(date.ToOADate() + d + 1, GetCompanySalesAmount(companies[i], date.AddDays(d + 1)));
                        series[i].Points.Add(dataPoints[i][d]);
                    }

                    chart1.Series.Add(series[i]);
                }


            }
            else
            {
                // Single-company chart: one series named after the selected company, with points
                // placed exactly as in the all-company case.
                series = new Series[1];
                DataPoint[][] dataPoints = new DataPoint[1][];
                series[0] = new Series();
                series[0].Name = reportType;
                series[0].ChartType = SeriesChartType.StackedColumn;

                if (rbtnCylinder.Checked)
                {
                    series[0].ChartType = SeriesChartType.StackedColumn;
                    series[0].CustomProperties = "DrawingStyle=Cylinder";
                }
                else
                {
                    series[0].ChartType = SeriesChartType.Spline;
                }

                series[0].CustomProperties = "DrawingStyle=Cylinder";
                dataPoints[0] = new DataPoint[days];


                for (int d = 0; d < days; d++)
                {
                    dataPoints[0][d] = new DataPoint(date.ToOADate() + d + 1, GetCompanySalesAmount(reportType, date.AddDays(d + 1)));
                    series[0].Points.Add(dataPoints[0][d]);
                }

                chart1.Series.Add(series[0]);
            }
        }

        /// <summary>
        /// Compares year, month and day only, so the time of day is ignored. Each call scans the
        /// whole list, so one chart costs days × orders comparisons. A name not covered by the
        /// switch, such as "All", returns 0.
        /// </summary>
        private double GetCompanySalesAmount(string companyName, DateTime saleDate)
        {

            decimal totalSalesAmount = 0;

            switch (companyName)
            {
                case "DoorDash":
                    foreach (DoorDashOrder d in doorDashList)
                    {
                        if (d.Time.Year == saleDate.Year && d.Time.Month == saleDate.Month && d.Time.Day == saleDate.Day)
                        {
                            totalSalesAmount += d.Amount;
                        }
                    }
                    break;

                case "Grubhub":
                    foreach (GrubhubOrder g in grubhubList)
                    {
                        if (g.Time.Year == saleDate.Year && g.Time.Month == saleDate.Month && g.Time.Day == saleDate.Day)
                        {
                            totalSalesAmount += g.Amount;
                        }
                    }
                    break;
            }
            return Convert.ToDouble(totalSalesAmount);
        }

        /// <summary>
        /// Every option button redraws through CreateChart, which reads the Checked state of all
        /// three groups rather than which button was clicked.
        /// </summary>
        private void rbtnAll_Click(object sender, EventArgs e)
        {
            this.CreateChart();
        }

        private void rbtnDoorDash_Click(object sender, EventArgs e)
        {
            this.CreateChart();
        }

        private void rbtnGrubhub_Click(object sender, EventArgs e)
        {
            this.CreateChart();
        }

        private void rbtnWeek_Click(object sender, EventArgs e)
        {
            this.CreateChart();
        }

        private void rbtnMonth_Click(object sender, EventArgs e)
        {
            this.CreateChart();
        }

        private void rbtnCylinder_Click(object sender, EventArgs e)
        {
            this.CreateChart();
        }

        private void rbtnLine_Click(object sender, EventArgs e)
        {
            this.CreateChart();
        }

        private void rbtnPie_Click(object sender, EventArgs e)
        {
            this.CreateChart();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true and the container
            // exists; base.Dispose then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReport));
			this.panelMain = new System.Windows.Forms.Panel();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.rbtnMonth = new System.Windows.Forms.RadioButton();
			this.rbtnWeek = new System.Windows.Forms.RadioButton();
			this.groupBoxCompany = new System.Windows.Forms.GroupBox();
			this.rbtnAll = new System.Windows.Forms.RadioButton();
			this.rbtnGrubhub = new System.Windows.Forms.RadioButton();
			this.rbtnDoorDash = new System.Windows.Forms.RadioButton();
			this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.btnClose = new System.Windows.Forms.Button();
			this.gBoxChartType = new System.Windows.Forms.GroupBox();
			this.rbtnCylinder = new System.Windows.Forms.RadioButton();
			this.rbtnPie = new System.Windows.Forms.RadioButton();
			this.rbtnLine = new System.Windows.Forms.RadioButton();
			this.panelMain.SuspendLayout();
			this.groupBoxType.SuspendLayout();
			this.groupBoxCompany.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			this.gBoxChartType.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.gBoxChartType);
			this.panelMain.Controls.Add(this.groupBoxType);
			this.panelMain.Controls.Add(this.groupBoxCompany);
			this.panelMain.Controls.Add(this.chart1);
			this.panelMain.Controls.Add(this.btnClose);
			this.panelMain.Location = new System.Drawing.Point(12, 12);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(901, 480);
			this.panelMain.TabIndex = 0;
			// 
			// groupBoxType
			// 
			this.groupBoxType.Controls.Add(this.rbtnMonth);
			this.groupBoxType.Controls.Add(this.rbtnWeek);
			this.groupBoxType.Location = new System.Drawing.Point(299, 439);
			this.groupBoxType.Name = "groupBoxType";
			this.groupBoxType.Size = new System.Drawing.Size(161, 38);
			this.groupBoxType.TabIndex = 6;
			this.groupBoxType.TabStop = false;
			// 
			// rbtnMonth
			// 
			this.rbtnMonth.AutoSize = true;
			this.rbtnMonth.Location = new System.Drawing.Point(78, 12);
			this.rbtnMonth.Name = "rbtnMonth";
			this.rbtnMonth.Size = new System.Drawing.Size(68, 21);
			this.rbtnMonth.TabIndex = 1;
			this.rbtnMonth.Text = "Month";
			this.rbtnMonth.UseVisualStyleBackColor = true;
			this.rbtnMonth.Click += new System.EventHandler(this.rbtnMonth_Click);
			// 
			// rbtnWeek
			// 
			this.rbtnWeek.AutoSize = true;
			this.rbtnWeek.Checked = true;
			this.rbtnWeek.Location = new System.Drawing.Point(7, 12);
			this.rbtnWeek.Name = "rbtnWeek";
			this.rbtnWeek.Size = new System.Drawing.Size(65, 21);
			this.rbtnWeek.TabIndex = 0;
			this.rbtnWeek.TabStop = true;
			this.rbtnWeek.Text = "Week";
			this.rbtnWeek.UseVisualStyleBackColor = true;
			this.rbtnWeek.Click += new System.EventHandler(this.rbtnWeek_Click);
			// 
			// groupBoxCompany
			// 
			this.groupBoxCompany.Controls.Add(this.rbtnAll);
			this.groupBoxCompany.Controls.Add(this.rbtnGrubhub);
			this.groupBoxCompany.Controls.Add(this.rbtnDoorDash);
			this.groupBoxCompany.Location = new System.Drawing.Point(4, 439);
			this.groupBoxCompany.Name = "groupBoxCompany";
			this.groupBoxCompany.Size = new System.Drawing.Size(253, 38);
			this.groupBoxCompany.TabIndex = 5;
			this.groupBoxCompany.TabStop = false;
			// 
			// rbtnAll
			// 
			this.rbtnAll.AutoSize = true;
			this.rbtnAll.Checked = true;
			this.rbtnAll.Location = new System.Drawing.Point(7, 11);
			this.rbtnAll.Name = "rbtnAll";
			this.rbtnAll.Size = new System.Drawing.Size(44, 21);
			this.rbtnAll.TabIndex = 2;
			this.rbtnAll.TabStop = true;
			this.rbtnAll.Text = "All";
			this.rbtnAll.UseVisualStyleBackColor = true;
			this.rbtnAll.Click += new System.EventHandler(this.rbtnAll_Click);
			// 
			// rbtnGrubhub
			// 
			this.rbtnGrubhub.AutoSize = true;
			this.rbtnGrubhub.Location = new System.Drawing.Point(156, 11);
			this.rbtnGrubhub.Name = "rbtnGrubhub";
			this.rbtnGrubhub.Size = new System.Drawing.Size(85, 21);
			this.rbtnGrubhub.TabIndex = 1;
			this.rbtnGrubhub.Text = "Grubhub";
			this.rbtnGrubhub.UseVisualStyleBackColor = true;
			this.rbtnGrubhub.Click += new System.EventHandler(this.rbtnGrubhub_Click);
			// 
			// rbtnDoorDash
			// 
			this.rbtnDoorDash.AutoSize = true;
			this.rbtnDoorDash.Location = new System.Drawing.Point(57, 11);
			this.rbtnDoorDash.Name = "rbtnDoorDash";
			this.rbtnDoorDash.Size = new System.Drawing.Size(93, 21);
			this.rbtnDoorDash.TabIndex = 0;
			this.rbtnDoorDash.Text = "DoorDash";
			this.rbtnDoorDash.UseVisualStyleBackColor = true;
			this.rbtnDoorDash.Click += new System.EventHandler(this.rbtnDoorDash_Click);
			// 
			// chart1
			// 
			chartArea1.Name = "ChartArea1";
			this.chart1.ChartAreas.Add(chartArea1);
			legend1.Name = "Legend1";
			this.chart1.Legends.Add(legend1);
			this.chart1.Location = new System.Drawing.Point(0, 3);
			this.chart1.Name = "chart1";
			series1.ChartArea = "ChartArea1";
			series1.Legend = "Legend1";
			series1.Name = "Series1";
			this.chart1.Series.Add(series1);
			this.chart1.Size = new System.Drawing.Size(898, 429);
			this.chart1.TabIndex = 4;
			this.chart1.Text = "chart1";
			// 
			// btnClose
			// 
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(774, 438);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(124, 42);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// gBoxChartType
			// 
			this.gBoxChartType.Controls.Add(this.rbtnLine);
			this.gBoxChartType.Controls.Add(this.rbtnPie);
			this.gBoxChartType.Controls.Add(this.rbtnCylinder);
			this.gBoxChartType.Location = new System.Drawing.Point(501, 439);
			this.gBoxChartType.Name = "gBoxChartType";
			this.gBoxChartType.Size = new System.Drawing.Size(228, 38);
			this.gBoxChartType.TabIndex = 7;
			this.gBoxChartType.TabStop = false;
			// 
			// rbtnCylinder
			// 
			this.rbtnCylinder.AutoSize = true;
			this.rbtnCylinder.Checked = true;
			this.rbtnCylinder.Location = new System.Drawing.Point(6, 12);
			this.rbtnCylinder.Name = "rbtnCylinder";
			this.rbtnCylinder.Size = new System.Drawing.Size(80, 21);
			this.rbtnCylinder.TabIndex = 0;
			this.rbtnCylinder.TabStop = true;
			this.rbtnCylinder.Text = "Sylinder";
			this.rbtnCylinder.UseVisualStyleBackColor = true;
			this.rbtnCylinder.Click += new System.EventHandler(this.rbtnCylinder_Click);
			// 
			// rbtnPie
			// 
			this.rbtnPie.AutoSize = true;
			this.rbtnPie.Location = new System.Drawing.Point(155, 11);
			this.rbtnPie.Name = "rbtnPie";
			this.rbtnPie.Size = new System.Drawing.Size(49, 21);
			this.rbtnPie.TabIndex = 1;
			this.rbtnPie.Text = "Pie";
			this.rbtnPie.UseVisualStyleBackColor = true;
			this.rbtnPie.Click += new System.EventHandler(this.rbtnPie_Click);
			// 
			// rbtnLine
			// 
			this.rbtnLine.AutoSize = true;
			this.rbtnLine.Location = new System.Drawing.Point(93, 11);
			this.rbtnLine.Name = "rbtnLine";
			this.rbtnLine.Size = new System.Drawing.Size(56, 21);
			this.rbtnLine.TabIndex = 2;
			this.rbtnLine.Text = "Line";
			this.rbtnLine.UseVisualStyleBackColor = true;
			this.rbtnLine.Click += new System.EventHandler(this.rbtnLine_Click);
			// 
			// FormReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(925, 505);
			this.Controls.Add(this.panelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormReport";
			this.Load += new System.EventHandler(this.FormReport_Load);
			this.panelMain.ResumeLayout(false);
			this.groupBoxType.ResumeLayout(false);
			this.groupBoxType.PerformLayout();
			this.groupBoxCompany.ResumeLayout(false);
			this.groupBoxCompany.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			this.gBoxChartType.ResumeLayout(false);
			this.gBoxChartType.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
