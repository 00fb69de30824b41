using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SyneRex.UI
{
    public class frmSignatureStamp : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelStamp;
        private System.Windows.Forms.Label lblStampRight;
        private System.Windows.Forms.Label lblStampLeft;
        private System.Windows.Forms.Label lblStampTop;
        private System.Windows.Forms.Label lblStampBottom;
        private System.Windows.Forms.Label lblStampMC;
        private System.Windows.Forms.Label lblStampCarrier;
        private System.Windows.Forms.Label lblStampTruck;
        private System.Windows.Forms.Label lblStampDriver;
        private System.Windows.Forms.Label lblStampDispatch;
        private System.Windows.Forms.Label lblStampAccepted;
        string fileWithPath = System.IO.Path.Combine(frmELNEBEX.pre_doc_Destination, "fileWithRateConPath.txt");

        public frmSignatureStamp()
        {
            InitializeComponent();

            lblStampAccepted.ForeColor = lblStampDispatch.ForeColor =
            lblStampDriver.ForeColor = lblStampTruck.ForeColor
            = lblStampBottom.BackColor = lblStampRight.BackColor =
            lblStampTop.BackColor = lblStampLeft.BackColor = lblStampCarrier.ForeColor =
            lblStampMC.ForeColor = frmELNEBEX.signatureStampColor;

            this.TopMost = true;

        }

        private static Bitmap DrawControlToBitmap(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            Graphics.FromImage(bitmap).CopyFromScreen(
              control.RectangleToScreen(control.ClientRectangle).Location,
              Point.Empty,
              control.Size);
            return bitmap;
        }

        void work_the_Stamper(string rate_con_path, string load_numb = "", string doc_Path = "")
        {
            effectTheStamp(rate_con_path);
        }

        void effectTheStamp(string rateCon_Path)
        {
            string date2Print = $"{DateTime.Now:yyyy-MM-dd}";

            string pdfTemplate = rateCon_Path;
            string newFile = System.IO.Path.Combine(frmELNEBEX.docsRoot, "AcceptanceStamp0010015215.jpg");
            string outPutFile = Path.ChangeExtension(pdfTemplate, null) + "-Signed.pdf";
            string stampPos = "6";

            try
            {
                if (System.IO.File.Exists(pdfTemplate) == true)
                {
                    DrawControlToBitmap(panelStamp).Save(newFile, System.Drawing.Imaging.ImageFormat.Jpeg);

                    justAddImage(pdfTemplate, newFile, outPutFile, "6");
                   
                    string[] eleArr = new string[] {
                        "30,690",
                        "200,600",
                        "350,690",
                        "206,410",
                        "30,20",
                        "200,20",
                        "350,20"
                    };

                    int stamPosNum = int.Parse(stampPos);
                    try
                    {
                        using (Stream inputPdfStream = new FileStream(pdfTemplate, FileMode.Open, FileAccess.Read, FileShare.Read))
                        using (Stream inputImageStream = new FileStream(newFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                        using (Stream outputPdfStream = new FileStream(outPutFile, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            var reader = new iTextSharp.text.pdf.PdfReader(inputPdfStream);
                            var stamper = new iTextSharp.text.pdf.PdfStamper(reader, outputPdfStream);
                            var image = iTextSharp.text.Image.GetInstance(inputImageStream);
                            var pageCount = reader.NumberOfPages;

                            // go through all pages in the original PDF and add the stamp image
                            // with a small, random rotation (below 15 degrees)
                            for (int i = 1; i <= pageCount; i++)
                            {

                                int degree = new Random().Next(0, 15);
                                var cb = stamper.GetOverContent(i);

                                // set the image absolute position to the current parameters
                                image.SetAbsolutePosition(float.Parse(eleArr[stamPosNum].Split(',')[0]), float.Parse(eleArr[stamPosNum].Split(',')[1]));

                                // set the image rotation
                                image.RotationDegrees = degree;

                                // size is 250x300 points for all images
                                image.ScaleToFit(250f, 300f);

                                // stamp with an opacity of 60%
                                cb.SaveState();
                                var gState = new iTextSharp.text.pdf.PdfGState();
                                gState.FillOpacity = 0.60f;
                                cb.SetGState(gState);

                                // actual stamping
                                cb.AddImage(image);
                                cb.RestoreState();
                            }

                            // close all objects for a proper finishing of all operations
                            stamper.Close();
                            reader.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Stamping The Rate Con");
                    }
                    frmELNEBEX.theRateCon = outPutFile;
                }
            }
            catch (Exception)
            {
            }
        }

        void justAddImage(String srcPDF, String srcImage, String outPDF, string stampPos_str)
        {
            string[] eleArr = new string[] {
                        "30,690",
                        "200,600",
                        "350,690",
                        "206,410",
                        "30,20",
                        "200,20",
                        "350,20"
                    };

            int stamPosNum = int.Parse(stampPos_str);
            string _outPDF = outPDF;
            try
            {
                using (Stream inputPdfStream = new FileStream(srcPDF, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (Stream inputImageStream = new FileStream(srcImage, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (Stream outputPdfStream = new FileStream(_outPDF, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    var reader = new iTextSharp.text.pdf.PdfReader(inputPdfStream);
                    var stamper = new iTextSharp.text.pdf.PdfStamper(reader, outputPdfStream);
                    var image = iTextSharp.text.Image.GetInstance(inputImageStream);
                    var pageCount = reader.NumberOfPages;

                    for (int i = 1; i <= pageCount; i++)
                    {
                        int degree = new Random().Next(0, 15);
                        var cb = stamper.GetOverContent(i);

                        image.SetAbsolutePosition(float.Parse(eleArr[stamPosNum].Split(',')[0]), float.Parse(eleArr[stamPosNum].Split(',')[1]));
                        image.RotationDegrees = degree;
                        image.ScaleToFit(250f, 300f);

                        cb.SaveState();
                        var gState = new iTextSharp.text.pdf.PdfGState();
                        gState.FillOpacity = 0.60f;
                        cb.SetGState(gState);

                        cb.AddImage(image);
                        cb.RestoreState();
                    }

                    stamper.Close();
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Stamping The Rate Con");
            }
        }

        public static string loadNumberForSignature = "";
        private void frmSignatureStamp_Load(object sender, EventArgs e)
        {
            lblStampCarrier.Text = SyneRex.frmELNEBEX.thisCompName;
            lblStampMC.Text = "MC# " + frmELNEBEX._MC;
            lblStampDispatch.Text = "DISPATCH DEPT.   DATE: " + System.DateTime.Now.ToString("MM/dd/yyyy");
            lblStampDriver.Text = "DRIVER: " + new SyneRex.BusinessLogic.formats.spaceFormat(frmRateConReadMessage.driverFirstName.Substring(0, ((frmRateConReadMessage.driverFirstName.Length>9) ? 9 : frmRateConReadMessage.driverFirstName.Length)), 10).RetStringWithSpaces_PostStr + " CELL: " + frmRateConReadMessage.driverNumCellPhone;
            lblStampTruck.Text = "TRUCK#: " + new SyneRex.BusinessLogic.formats.spaceFormat(frmRateConReadMessage.truckNum, 8).RetStringWithSpaces_PostStr + " TRAILER#: " + new SyneRex.BusinessLogic.formats.spaceFormat(frmRateConReadMessage.trailerNum, 8).RetStringWithSpaces_PostStr;

            using (StreamWriter sw = File.AppendText(fileWithPath))
            {
                sw.WriteLine(frmELNEBEX.theRateCon);
            }
        }

        private void frmSignatureStamp_FormClosing(object sender, FormClosingEventArgs e)
        {
            work_the_Stamper(frmELNEBEX.theRateCon);

            // clear the signed folder
            string resultsFolderSig = frmELNEBEX.doc_Destination + "\\SignedRateCon\\";
            if (!Directory.Exists(resultsFolderSig))
            {
                Directory.CreateDirectory(resultsFolderSig);
            }

            string[] files = Directory.GetFiles(resultsFolderSig, "*.pdf");

            if (files.Length > 0)
            {
                foreach (string fileCopy in files)
                {
                    try
                    {
                        System.IO.File.Delete(fileCopy);
                    }
                    catch
                    {

                    }
                }
            }

            try
            {
                string newFile = resultsFolderSig + "MC_" + frmELNEBEX._MC + "_Load_" + loadNumberForSignature + "_Accepted_RateCon.pdf";
                System.IO.File.Copy(frmELNEBEX.theRateCon, newFile);

                frmELNEBEX.theRateCon = newFile;
            }
            catch
            {

            }

            // Shows the folder in the desktop's file manager where there is one.
            try { SyneRex.DataAccess.Helper.openWithShell(resultsFolderSig); } catch (System.ComponentModel.Win32Exception) { }
            Thread.Sleep(500);

            BusinessLogic.formats.ManageDocuments.getNewDocumentRateCon(frmELNEBEX.theRateCon);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSignatureStamp));
            this.panelStamp = new System.Windows.Forms.Panel();
            this.lblStampRight = new System.Windows.Forms.Label();
            this.lblStampLeft = new System.Windows.Forms.Label();
            this.lblStampTop = new System.Windows.Forms.Label();
            this.lblStampBottom = new System.Windows.Forms.Label();
            this.lblStampMC = new System.Windows.Forms.Label();
            this.lblStampCarrier = new System.Windows.Forms.Label();
            this.lblStampTruck = new System.Windows.Forms.Label();
            this.lblStampDriver = new System.Windows.Forms.Label();
            this.lblStampDispatch = new System.Windows.Forms.Label();
            this.lblStampAccepted = new System.Windows.Forms.Label();
            this.panelStamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStamp
            // 
            this.panelStamp.BackColor = System.Drawing.Color.White;
            this.panelStamp.Controls.Add(this.lblStampRight);
            this.panelStamp.Controls.Add(this.lblStampLeft);
            this.panelStamp.Controls.Add(this.lblStampTop);
            this.panelStamp.Controls.Add(this.lblStampBottom);
            this.panelStamp.Controls.Add(this.lblStampMC);
            this.panelStamp.Controls.Add(this.lblStampCarrier);
            this.panelStamp.Controls.Add(this.lblStampTruck);
            this.panelStamp.Controls.Add(this.lblStampDriver);
            this.panelStamp.Controls.Add(this.lblStampDispatch);
            this.panelStamp.Controls.Add(this.lblStampAccepted);
            this.panelStamp.Location = new System.Drawing.Point(1, 1);
            this.panelStamp.Name = "panelStamp";
            this.panelStamp.Size = new System.Drawing.Size(498, 207);
            this.panelStamp.TabIndex = 408;
            // 
            // lblStampRight
            // 
            this.lblStampRight.AccessibleDescription = "74555";
            this.lblStampRight.AutoSize = true;
            this.lblStampRight.BackColor = System.Drawing.Color.Green;
            this.lblStampRight.Location = new System.Drawing.Point(485, 6);
            this.lblStampRight.MaximumSize = new System.Drawing.Size(175, 7);
            this.lblStampRight.MinimumSize = new System.Drawing.Size(7, 191);
            this.lblStampRight.Name = "lblStampRight";
            this.lblStampRight.Size = new System.Drawing.Size(7, 191);
            this.lblStampRight.TabIndex = 41;
            // 
            // lblStampLeft
            // 
            this.lblStampLeft.AccessibleDescription = "74555";
            this.lblStampLeft.AutoSize = true;
            this.lblStampLeft.BackColor = System.Drawing.Color.Green;
            this.lblStampLeft.Location = new System.Drawing.Point(5, 6);
            this.lblStampLeft.MaximumSize = new System.Drawing.Size(175, 7);
            this.lblStampLeft.MinimumSize = new System.Drawing.Size(7, 191);
            this.lblStampLeft.Name = "lblStampLeft";
            this.lblStampLeft.Size = new System.Drawing.Size(7, 191);
            this.lblStampLeft.TabIndex = 40;
            // 
            // lblStampTop
            // 
            this.lblStampTop.AccessibleDescription = "74555";
            this.lblStampTop.AutoSize = true;
            this.lblStampTop.BackColor = System.Drawing.Color.Green;
            this.lblStampTop.Location = new System.Drawing.Point(5, 5);
            this.lblStampTop.MaximumSize = new System.Drawing.Size(495, 8);
            this.lblStampTop.MinimumSize = new System.Drawing.Size(487, 8);
            this.lblStampTop.Name = "lblStampTop";
            this.lblStampTop.Size = new System.Drawing.Size(487, 8);
            this.lblStampTop.TabIndex = 39;
            this.lblStampTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStampBottom
            // 
            this.lblStampBottom.AccessibleDescription = "74555";
            this.lblStampBottom.AutoSize = true;
            this.lblStampBottom.BackColor = System.Drawing.Color.Green;
            this.lblStampBottom.Location = new System.Drawing.Point(5, 197);
            this.lblStampBottom.MaximumSize = new System.Drawing.Size(487, 9);
            this.lblStampBottom.MinimumSize = new System.Drawing.Size(487, 9);
            this.lblStampBottom.Name = "lblStampBottom";
            this.lblStampBottom.Size = new System.Drawing.Size(487, 9);
            this.lblStampBottom.TabIndex = 38;
            // 
            // lblStampMC
            // 
            this.lblStampMC.AccessibleDescription = "74555";
            this.lblStampMC.AutoSize = true;
            this.lblStampMC.Font = new System.Drawing.Font("Franklin Gothic Heavy", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStampMC.Location = new System.Drawing.Point(141, 40);
            this.lblStampMC.MaximumSize = new System.Drawing.Size(216, 20);
            this.lblStampMC.MinimumSize = new System.Drawing.Size(216, 14);
            this.lblStampMC.Name = "lblStampMC";
            this.lblStampMC.Size = new System.Drawing.Size(216, 20);
            this.lblStampMC.TabIndex = 37;
            this.lblStampMC.Text = "MC# 080808";
            this.lblStampMC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStampCarrier
            // 
            this.lblStampCarrier.AccessibleDescription = "74555";
            this.lblStampCarrier.AutoSize = true;
            this.lblStampCarrier.Font = new System.Drawing.Font("Gill Sans Ultra Bold", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStampCarrier.Location = new System.Drawing.Point(8, 12);
            this.lblStampCarrier.MinimumSize = new System.Drawing.Size(480, 0);
            this.lblStampCarrier.Name = "lblStampCarrier";
            this.lblStampCarrier.Size = new System.Drawing.Size(480, 26);
            this.lblStampCarrier.TabIndex = 36;
            this.lblStampCarrier.Text = "SAMPLE CARRIER INC";
            this.lblStampCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStampTruck
            // 
            this.lblStampTruck.AccessibleDescription = "74555";
            this.lblStampTruck.AutoSize = true;
            this.lblStampTruck.Font = new System.Drawing.Font("Franklin Gothic Heavy", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStampTruck.Location = new System.Drawing.Point(8, 164);
            this.lblStampTruck.MinimumSize = new System.Drawing.Size(480, 0);
            this.lblStampTruck.Name = "lblStampTruck";
            this.lblStampTruck.Size = new System.Drawing.Size(480, 30);
            this.lblStampTruck.TabIndex = 35;
            this.lblStampTruck.Text = "TRUCK#: 4125    TRAILER#: 52145";
            this.lblStampTruck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStampDriver
            // 
            this.lblStampDriver.AccessibleDescription = "74555";
            this.lblStampDriver.AutoSize = true;
            this.lblStampDriver.Font = new System.Drawing.Font("Franklin Gothic Heavy", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStampDriver.Location = new System.Drawing.Point(8, 134);
            this.lblStampDriver.MinimumSize = new System.Drawing.Size(480, 0);
            this.lblStampDriver.Name = "lblStampDriver";
            this.lblStampDriver.Size = new System.Drawing.Size(480, 30);
            this.lblStampDriver.TabIndex = 34;
            this.lblStampDriver.Text = "DRIVER: SAMPLE  CELL: 555-555-0100";
            this.lblStampDriver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStampDispatch
            // 
            this.lblStampDispatch.AccessibleDescription = "74555";
            this.lblStampDispatch.AutoSize = true;
            this.lblStampDispatch.Font = new System.Drawing.Font("Franklin Gothic Heavy", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStampDispatch.Location = new System.Drawing.Point(8, 112);
            this.lblStampDispatch.MinimumSize = new System.Drawing.Size(480, 0);
            this.lblStampDispatch.Name = "lblStampDispatch";
            this.lblStampDispatch.Size = new System.Drawing.Size(480, 24);
            this.lblStampDispatch.TabIndex = 33;
            this.lblStampDispatch.Text = "DISPATCH DEPT.   DATE: 04/28/2017";
            this.lblStampDispatch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStampAccepted
            // 
            this.lblStampAccepted.AccessibleDescription = "74555";
            this.lblStampAccepted.AutoSize = true;
            this.lblStampAccepted.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStampAccepted.Location = new System.Drawing.Point(8, 61);
            this.lblStampAccepted.MinimumSize = new System.Drawing.Size(480, 0);
            this.lblStampAccepted.Name = "lblStampAccepted";
            this.lblStampAccepted.Size = new System.Drawing.Size(480, 55);
            this.lblStampAccepted.TabIndex = 32;
            this.lblStampAccepted.Text = "Load Accepted";
            this.lblStampAccepted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmSignatureStamp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 208);
            this.Controls.Add(this.panelStamp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSignatureStamp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Signature Stamp";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSignatureStamp_FormClosing);
            this.Load += new System.EventHandler(this.frmSignatureStamp_Load);
            this.panelStamp.ResumeLayout(false);
            this.panelStamp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
