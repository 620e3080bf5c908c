/*
 * Downloads one file from a web address into a destination folder and shows progress; a zip
 * archive is saved to a temporary folder first and then extracted into the destination. The
 * constructor deletes any earlier copy of the target. Load creates the folders and starts an
 * asynchronous WebClient download. The completion handler checks that the saved file is non-empty,
 * then either marks success or runs extraction on a worker thread while polling the size of the
 * extracted folder. Success can be read through IsSuccessful once the form has closed, and closing
 * tries to remove the temporary folder.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Print_Delivery_Order
{
    public partial class FormDownload : Form
    {
        string destPath;
        string sourcePath;
        string fileName;
        /// <summary>
        /// Holds only zip downloads; Load creates it and FormClosing deletes it recursively, so
        /// anything else placed there is lost as well.
        /// </summary>
        private string tempPath = Program.almetraDir + "tmp";
        WebClient client = null;
        /// <summary>
        /// Set to true only when a non-zip file arrives with a nonzero size, or when extraction
        /// finishes without error; every failure path leaves it false.
        /// </summary>
        bool successful = false;
        /// <summary>
        /// Written by the extraction thread and read on the window's thread only after Join, so the
        /// read sees the thread's final value.
        /// </summary>
        Exception extractError = null;

        public FormDownload(string _sourcePath, string _destPath, string _fileName)
        {
            InitializeComponent();
            this.sourcePath = _sourcePath;
            this.destPath = _destPath;
            this.fileName = _fileName;

            // Removing the old copy first means the size check after the download can only see the
            // new file. For "data.zip" the folder destPath\data is removed, because extraction is
            // expected to produce that folder; any other file is deleted by its exact name.
            // Failures are logged and construction continues.
            try
            {
                if (fileName.EndsWith(".zip"))
                {
                    if (Directory.Exists(destPath + "\\" + _fileName.Replace(".zip", "")))
                    {
                        Directory.Delete(destPath + "\\" + _fileName.Replace(".zip", ""), true);
                    } 
                }
                else
                {
                    if (File.Exists(destPath + "\\" + _fileName))
                    {
                        File.Delete(destPath + "\\" + _fileName);
                    }
                }
            }
            catch (Exception e)
            {
                ClassUtil.WriteLogFile("Error - FormDownload() " + e.Message);
            }
        }
        /// <summary>
        /// The handlers are attached before the call because DownloadFileAsync returns at once and
        /// raises progress and completion events later. The remote address joins its parts with "/"
        /// and the local path joins them with "\\".
        /// </summary>
        private void Download()
        {
            client = new WebClient();
            client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Client_DownloadFileCompleted);
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Client_DownloadProgressChanged);

            if (fileName.EndsWith(".zip"))
            {
                client.DownloadFileAsync(new Uri(sourcePath + @"/" + fileName), tempPath + "\\" + fileName);
            }
            else
            {
                client.DownloadFileAsync(new Uri(sourcePath + @"/" + fileName), destPath + "\\" + fileName);
            }
        }
        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which matches the ProgressBar's default
            // Minimum and Maximum.
            this.pBar.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// Runs once the download ends. A download error is rethrown so that a single catch handles
        /// logging and the message box. A missing or zero-byte file counts as a failure. Whatever
        /// the outcome, the form closes at the end, and closing deletes the temporary folder along
        /// with the zip.
        /// </summary>
        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            long fileSize = 0;

            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }

                // The size is read from whichever folder Download saved the file into.
                if (fileName.EndsWith("zip"))
                {
                    if (File.Exists(tempPath + "\\" + fileName))
                    {
                        FileInfo fileInfo = new FileInfo(tempPath + "\\" + fileName);
                        fileSize = fileInfo.Length;
                    }
                }
                else
                {
                    if (File.Exists(destPath + "\\" + fileName))
                    {
                        FileInfo fileInfo = new FileInfo(destPath + "\\" + fileName);
                        fileSize = fileInfo.Length;
                    }
                }
                
                if (fileSize > 0)
                {
                    this.txtDetail.Text = "Download completed.";
                    this.txtDetail.Update();

                    // The download is over at this point, so the client can be released before the
                    // slower extraction starts.
                    if (client != null)
                    {
                        client.Dispose();
                    }

                    // Extraction runs synchronously here, so the Close call below waits until it
                    // has finished.
                    if (fileName.EndsWith(".zip"))
                    {
                        //Extraction will start here
                        ExtractFile();
                    }
                    else
                    {
                        successful = true;
                    }
                }
                else
                {
                    this.txtDetail.Text = "Target file does not exist. - " + this.fileName;
                    this.txtDetail.Update();

                    ClassUtil.WriteLogFile(this.txtDetail.Text);
                    MessageBox.Show(this.txtDetail.Text);
                }
            }
            catch(Exception ex)
            {
                this.txtDetail.Text = "Error - " + ex.Message;
                this.txtDetail.Update();

                ClassUtil.WriteLogFile("Error - ExtractFile() - " + ex.Message);
                this.Cursor = Cursors.Default;
                MessageBox.Show(this.txtDetail.Text);
            }

            Close();
        }
        public bool IsSuccessful()
        {
            return successful;
        }
        /// <summary>
        /// Runs on the worker thread. The exception is stored rather than left unhandled, because
        /// an unhandled exception on a thread ends the process. The archive's contents go straight
        /// into destPath.
        /// </summary>
        private void StartExtracting()
        {
            try
            {
                System.IO.Compression.ZipFile.ExtractToDirectory(tempPath + "\\" + fileName, destPath);
            }
            catch (Exception e)
            {
                // Shown by ExtractFile on the window's own thread.
                extractError = e;
            }
        }
        /// <summary>
        /// The window's thread blocks for the whole extraction, so Update calls are needed to
        /// repaint the status text.
        /// </summary>
        private void ExtractFile()//Start zip file extraction in background and update progress bar.
        {
            this.txtDetail.Text = "Extracging " + fileName + "....";
            this.txtDetail.Update();

            // Counts the polling rounds so that the loop below can run only a limited number of
            // times.
            int i = 0;

            FileInfo fileInfo = new FileInfo(tempPath + "\\" + fileName);                      
            long zipsize = fileInfo.Length;
            long extractedSize = 0;

            try
            {
                Thread thread = new Thread(StartExtracting);
                thread.Start();

                //Get extraction file size as long as Count value is less 5. It can avoid infinite loop.
                while(i<5 && extractedSize < zipsize*5)
                {
                    // The loop polls at most five times, three seconds apart, which is up to 15
                    // seconds. It stops early once the extracted bytes reach five times the zip
                    // size; for example, a 10 MB zip stops polling at 50 MB. The measured size is
                    // not shown anywhere.
                    Thread.Sleep(3000);

                    DirectoryInfo directoryInfo = new DirectoryInfo(destPath + "\\" + fileName.Replace(".zip", ""));

                    // Reset on each round because every pass recounts the whole folder tree from
                    // scratch.
                    extractedSize = 0;
                    foreach (FileInfo file in directoryInfo.GetFiles("*.*", SearchOption.AllDirectories))
                    {
                        extractedSize += file.Length;
                    }

                    i++;                    
                }

                // Join waits for the worker to finish even after polling has stopped, so success
                // is set only after the extraction is complete.
                thread.Join();
                if (extractError != null)
                {
                    throw extractError;
                }

                this.txtDetail.Text = "Completed extraction.";
                this.txtDetail.Update();

                successful = true;
            }
            catch (Exception ex)
            {
                // Leaves successful false and records the message in the status text and the log.
                // The completion handler then closes the form.
                this.txtDetail.Text = "Error - " + ex.Message;
                this.txtDetail.Update();

                ClassUtil.WriteLogFile(this.txtDetail.Text);
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// CreateDirectory does nothing if the folder already exists, so both folders are ready
        /// before Download writes to either of them.
        /// </summary>
        private void FormDownload_Load(object sender, EventArgs e)
        {
            //Show WaitCursor
            this.Cursor = Cursors.WaitCursor;

            //Create Direcotry if it does not exist
            Directory.CreateDirectory(tempPath);
            Directory.CreateDirectory(destPath);

            //Display the status of downlading
            this.txtDetail.Text = "Downloading " + fileName + "....";
            this.txtDetail.Update();

            //Start downloading from web page
            Download();
        }

        /// <summary>
        /// Deleting the temporary folder also removes the downloaded zip. Errors are swallowed so
        /// they never stop the form from closing.
        /// </summary>
        private void FormDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Delete Temp directory
            this.Cursor = Cursors.Default;
            try
            {
                Directory.Delete(tempPath, true);
            }
            catch { }
        }
    }
}
