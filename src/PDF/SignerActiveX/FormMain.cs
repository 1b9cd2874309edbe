/*
 * Hosts the signing dialog. On load it lists the certificates; on the sign click it builds
 * certificate, signature and metadata objects, asks the business layer to sign the Base64 PDF,
 * then wraps the result in an XML request and sends it to the configured web service. The PDF
 * string is shared state: it starts as the caller's input and is overwritten with the signed
 * output, which Save later decodes to disk. Progress and replies go into DebugBox while controls
 * are disabled and then selectively re-enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using FO.Utilities;
using FO.Utilities.Interfaces;
using FO.Business;
using FO.Utilities.Entities;
using System.Collections.Generic;
using System.Xml;
using System.Net;
using FO.PDF.SignerActiveX.Service;

namespace FO.PDF.SignerActiveX
{
	/// <summary>
	/// Summary description for FormMain.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// The service endpoint is read from application settings and assigned to each Service
        /// instance before Invoker is called.
        /// </summary>
        private static readonly string _Url = Properties.Settings.Default.FO_PDF_SignerActiveX_Service_Service;
		
		#region "Variables"

        private Button buttonClose;
        private GroupBox groupBoxSelectCertificate;
        private ComboBox comboBoxCertificates;
        private Label label1;
        private GroupBox groupBoxOptions;
        private CheckBox checkBoxSignatureVisible;
        private TextBox Reasontext;
        private Label label13;
        private TextBox Locationtext;
        private Label label12;
        private TextBox Contacttext;
        private Label label11;
        private ComboBox comboBoxReason;
        private Button buttonSigner;

        private GroupBox groupBoxResult;
        private TextBox DebugBox;
        private Button buttonSave;
        private PictureBox pictureBox1;
        private Label labelTitle;

        /// <summary>
        /// Holds the caller's Base64 PDF until signing succeeds, then holds the signed Base64
        /// output that is uploaded and saved.
        /// </summary>
        private string _Base64PDFFile;
        /// <summary>
        /// Sent as the file id in the upload request and echoed to DebugBox when signing starts.
        /// </summary>
        private string _OtherParamValue;
        /// <summary>
        /// Coordinates are kept as raw strings; PdfFileBusiness.Sign replaces any non-numeric one
        /// with a default, so null or empty is accepted here.
        /// </summary>
        private string _Llx;
        private string _Lly;
        private string _Urx;
        private string _Ury;

		#endregion
		#region "Properties"

        public string Base64PDFFile
        {
            get
            {
                return _Base64PDFFile;
            }
            set
            {
                _Base64PDFFile = value;
            }
        }
		
        public string OtherParamValue
        {
            get
            {
                return _OtherParamValue;
            }
            set
            {
                _OtherParamValue = value;
            }
        }

        public string Llx
        {
            get
            {
                return _Llx;
            }
            set
            {
                _Llx = value;
            }
        }

        public string Lly
        {
            get
            {
                return _Lly;
            }
            set
            {
                _Lly = value;
            }
        }

        public string Urx
        {
            get
            {
                return _Urx;
            }
            set
            {
                _Urx = value;
            }
        }

        public string Ury
        {
            get
            {
                return _Ury;
            }
            set
            {
                _Ury = value;
            }
        }
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public FormMain(string base64PDFFileValue, string otherParamValue, string llx, string lly, string urx, string ury)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            Base64PDFFile = base64PDFFileValue;
            OtherParamValue = otherParamValue;
            Llx = llx;
            Lly = lly;
            Urx = urx;
            Ury = ury;

            // Makes HTTP POSTs, including the web service call, send their body without first
            // waiting for a 100-Continue reply.
            System.Net.ServicePointManager.Expect100Continue = false;
		}

        #region "General"

        /// <summary>
        /// Asserts unrestricted store permission only around the certificate read and reverts it
        /// afterwards. Clearing Items removes the designer's placeholder entries, and binding
        /// happens only for a non-empty list, so with no certificates the list stays empty. Binding
        /// Name for display and SerialNumber as the value lets the sign handler read the serial
        /// number from SelectedValue.
        /// </summary>
        private void fillComboBoxes()
        {
            new StorePermission(PermissionState.Unrestricted).Assert();
            List<DigitalCertificate> certificates = FactoryBusiness.GetDigitalCertificateBusiness().GetAllDigitalCertificates();

            this.comboBoxCertificates.Items.Clear();
            if (certificates != null && certificates.Count > 0)
            {
                this.comboBoxCertificates.DataSource = certificates;
                this.comboBoxCertificates.DisplayMember = "Name";
                this.comboBoxCertificates.ValueMember = "SerialNumber";
            }
            CodeAccessPermission.RevertAssert();
        }

        /// <summary>
        /// Fixed metadata: author, creator and producer share one constant, while title, subject
        /// and keywords are empty strings.
        /// </summary>
        private MetaData getMetadata()
        {
            MetaData metadata = new MetaData();
            metadata.Author = "Contoso S.A.";
            metadata.Title = "";
            metadata.Subject = ""; 
            metadata.Keywords = ""; 
            metadata.Creator = "Contoso S.A.";
            metadata.Producer = "Contoso S.A.";
            return metadata;
        }

        /// <summary>
        /// Always returns BottomLeft, so every signature uses that position.
        /// </summary>
        private PositionEnum getPositionEnum()
        {
            return PositionEnum.BottomLeft;
        }
        #endregion

        #region "Output"

        private void saveFileDialog(out SaveFileDialog saveFileDialogObject)
        {
            saveFileDialogObject = new SaveFileDialog();
            saveFileDialogObject.DefaultExt = "pdf";
            saveFileDialogObject.Filter = "Archivos PDF|*.pdf";
            saveFileDialogObject.RestoreDirectory = true;
        }

        #endregion

        /// <summary>
        /// Reads /operation/returnCode, and when it is not zero appends it to the text of
        /// /operation/errorMessage; returnCode 3 with errorMessage "Bad id" gives "Bad id Error 3".
        /// Any exception, such as malformed XML, a missing node or a non-integer code, becomes
        /// returnCode 500 with the exception message.
        /// </summary>
        private void processResponse(String responseData, out int returnCode, out string errorMessage)
        {
            XmlDocument doc = null;
            XmlNodeList xmlNodeList = null;

            try
            {
                doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the response.
                doc.XmlResolver = null;
                doc.LoadXml(responseData);

                xmlNodeList = doc.SelectNodes("/operation/returnCode");
                // A missing node leaves index 0 null, so the resulting NullReferenceException
                // lands in the catch below and yields 500.
                returnCode = int.Parse(xmlNodeList[0].InnerText);

                if (returnCode != 0)
                {
                    xmlNodeList = doc.SelectNodes("/operation/errorMessage");
                    errorMessage = xmlNodeList[0].InnerText + " Error " + returnCode.ToString();
                }
                else
                {
                    errorMessage = "El archivo se ha enviado satisfactoriamente al servidor de Contoso.";
                }
            }
            catch (Exception exception)
            {
                returnCode = 500;
                errorMessage = "Error de sistema no controlado que indica: " + exception.Message;
            }
        }

        /// <summary>
        /// Each value goes through SecurityElement.Escape so that characters such as &lt; or &amp;
        /// in the id, name or data cannot break the fixed XML envelope.
        /// </summary>
        private string BuildRequest(string idValue, string nameValue, string fileDataValue)
        {
            return "<?xml version='1.0' encoding='utf-8' ?>"
                    + "<operation><name>AddSignedFile</name><operationData>"
                    + "<file><id>" + SecurityElement.Escape(idValue) + "</id><name>" + SecurityElement.Escape(nameValue) + "</name><fileData>" + SecurityElement.Escape(fileDataValue) + "</fileData></file>"
                    + "</operationData></operation>";
        }

        #region "Buttons Logic"

        /// <summary>
        /// The loop disables every top-level control, the result group included, so that group and
        /// its log box are re-enabled explicitly. Once shown, the result group sits at the same
        /// point as the certificate group and is tall enough to cover the options group as well.
        /// </summary>
        private void disableControls()
        {
            this.SuspendLayout();
            foreach (Control control in this.Controls)
            {
                control.Enabled = false;
            }
            this.groupBoxResult.Visible = true;
            this.groupBoxResult.Enabled = true;
            this.DebugBox.Enabled = true;
            this.ResumeLayout();
        }

        /// <summary>
        /// Runs after signing succeeds: Save and Close become usable, Close is relabelled, and Sign
        /// stays off so the document is not signed again from this dialog.
        /// </summary>
        private void enableControls()
        {
            this.buttonSave.Enabled = true;
            this.buttonClose.Enabled = true;
            this.buttonClose.Text = "Finalizar";
            this.buttonSigner.Enabled = false;
        }
        #endregion

        #region Events

		private void FormMain_Load(object sender, System.EventArgs e)
        {
            fillComboBoxes();
        }

        /// <summary>
        /// Asserts file permission for the dialog and the write, then decodes Base64PDFFile into
        /// the chosen file; cancelling writes nothing.
        /// </summary>
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            new FileIOPermission(PermissionState.Unrestricted).Assert();
            SaveFileDialog saveFileDialogObject = null;
            saveFileDialog(out saveFileDialogObject);
            DialogResult result = saveFileDialogObject.ShowDialog(this);
            if (result == DialogResult.OK)
                FO.Utilities.File.DecodeWithString(saveFileDialogObject.FileName, this.Base64PDFFile);
            CodeAccessPermission.RevertAssert();
        }

        /// <summary>
        /// The whole job runs on the UI thread; the DoEvents calls let DebugBox repaint between
        /// steps.
        /// </summary>
        private void buttonSigner_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
            DebugBox.AppendText("Usando: " + OtherParamValue + System.Environment.NewLine);
            DebugBox.AppendText("" + System.Environment.NewLine);
            System.Windows.Forms.Application.DoEvents();
            
            string outputBase64File = string.Empty;
            // SelectedValue is the serial number because of the binding set in fillComboBoxes;
            // Text is the displayed name.
            DigitalCertificate digitalCertificate = new DigitalCertificate(this.comboBoxCertificates.SelectedValue.ToString(), this.comboBoxCertificates.Text);
            // The reason comes from the editable comboBoxReason, so free text typed there is used;
            // the hidden Reasontext box is not read.
            DigitalSign digitalSign = new DigitalSign(this.comboBoxReason.Text, this.Contacttext.Text, this.Locationtext.Text, this.checkBoxSignatureVisible.Checked);
            MetaData metadata = getMetadata();

            disableControls();
            // Close is re-enabled right after the blanket disable so the dialog can still be left
            // while signing runs.
            this.buttonClose.Enabled = true;
            System.Windows.Forms.Application.DoEvents();

            // Passes DebugBox and this form down with the signing data; the raw coordinates go
            // through PdfFileBusiness, which fills in the non-numeric ones.
            if (FactoryBusiness.GetPdfFileBusiness().Sign(this.Base64PDFFile, out outputBase64File, digitalCertificate, digitalSign, metadata, this.DebugBox, this.getPositionEnum(), this, Llx, Lly, Urx, Ury))
            {
                this.Base64PDFFile = outputBase64File;
                System.Windows.Forms.Application.DoEvents();
                DebugBox.AppendText("" + System.Environment.NewLine);                
                DebugBox.AppendText("Enviando documento firmado al servidor, por favor espere..." + System.Environment.NewLine);
                System.Windows.Forms.Application.DoEvents();

                // Starts at -1 so that when a WebException skips processResponse, the success
                // message below is not shown.
                int returnCode = -1;

                try
                {
                    Service.Service webService = new Service.Service();

                    // The id is OtherParamValue and the name is a fixed path; the data is the
                    // signed Base64 assigned just above.
                    String request = BuildRequest(OtherParamValue, "docsfirmados/archivo.pdf", this.Base64PDFFile);

                    //añado la url configurada
                    webService.Url = _Url;

                    String responseData = webService.Invoker(request);

                    String errorMessage = string.Empty;
                    processResponse(responseData, out returnCode, out errorMessage);

                    System.Windows.Forms.Application.DoEvents();
                    DebugBox.AppendText(errorMessage + System.Environment.NewLine);
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (WebException)
                {
                    System.Windows.Forms.Application.DoEvents();
                    DebugBox.AppendText(System.Environment.NewLine);
                    DebugBox.AppendText("No se puede conectar al Servicio Web, intentelo mas tarde." + System.Environment.NewLine);
                    System.Windows.Forms.Application.DoEvents();
                }

                if (returnCode == 0)
                {
                    DebugBox.AppendText("" + System.Environment.NewLine);
                    DebugBox.AppendText("Todas las tareas completas satisfactoriamente".ToUpper() + System.Environment.NewLine);
                    System.Windows.Forms.Application.DoEvents();
                }

                // Runs whether or not the upload succeeded, so the signed file can still be saved
                // locally after a failed send.
                enableControls();
                this.buttonSave.Enabled = true;
            }
            else
                this.buttonClose.Enabled = true;
        }

        /// <summary>
        /// Disposes the form directly, which releases its components through the Dispose override
        /// below.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            //Directo al close pero mejor no hardcodiar los componentes del dispose.
            Dispose(true);
        }

        /// <summary>
        /// Sets a custom Tab order by lower-cased control name: certificates, reason, contact,
        /// location, Sign, then Save if it is enabled or else Close, and from Close back to
        /// certificates. Any other key returns at once.
        /// </summary>
        private void controls_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Tab)
                return;

            ComboBox comboBox = sender as ComboBox;
            Button button = sender as Button;
            TextBox textBox = sender as TextBox;

            if (comboBox != null)
            {
                // Renaming any of these controls silently drops it from this Tab sequence.
                if (comboBox.Name.ToLower().Equals("comboboxcertificates"))
                    this.comboBoxReason.Focus();
                if (comboBox.Name.ToLower().Equals("comboboxreason"))
                    this.Contacttext.Focus();
            }

            if (textBox != null)
            {
                switch (textBox.Name.ToLower())
                {
                    case "contacttext":
                        this.Locationtext.Focus();
                        break;
                    case "locationtext":
                        this.buttonSigner.Focus();
                        break;
                    case "debugbox":
                        this.buttonSigner.Focus();
                        break;
                }
            }

            if (button != null)
            {
                switch (button.Name.ToLower())
                {
                    case "buttonsigner":
                        if (this.buttonSave.Enabled)
                            this.buttonSave.Focus();
                        else
                            this.buttonClose.Focus();
                        break;
                    case "buttonclose":
                        this.comboBoxCertificates.Focus();
                        break;
                    case "buttonsave":
                        this.buttonClose.Focus();
                        break;
                    
                }
            }
        }

        #endregion

		#region "Windows Form Designer generated code"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // components is never assigned in InitializeComponent, so it stays null and only the
            // base dispose runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxSelectCertificate = new System.Windows.Forms.GroupBox();
            this.comboBoxCertificates = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxResult = new System.Windows.Forms.GroupBox();
            this.DebugBox = new System.Windows.Forms.TextBox();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxSignatureVisible = new System.Windows.Forms.CheckBox();
            this.Reasontext = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Locationtext = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Contacttext = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxReason = new System.Windows.Forms.ComboBox();
            this.buttonSigner = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBoxSelectCertificate.SuspendLayout();
            this.groupBoxResult.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(570, 235);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 13;
            this.buttonClose.Text = "Cerrar";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controls_KeyDown);
            // 
            // groupBoxSelectCertificate
            // 
            this.groupBoxSelectCertificate.Controls.Add(this.comboBoxCertificates);
            this.groupBoxSelectCertificate.Controls.Add(this.label1);
            this.groupBoxSelectCertificate.Location = new System.Drawing.Point(182, 42);
            this.groupBoxSelectCertificate.Name = "groupBoxSelectCertificate";
            this.groupBoxSelectCertificate.Size = new System.Drawing.Size(463, 74);
            this.groupBoxSelectCertificate.TabIndex = 0;
            this.groupBoxSelectCertificate.TabStop = false;
            this.groupBoxSelectCertificate.Text = "1- Selección del certificado";
            // 
            // comboBoxCertificates
            // 
            this.comboBoxCertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCertificates.FormattingEnabled = true;
            this.comboBoxCertificates.Items.AddRange(new object[] {
            "Certificado personal #1",
            "Certificado personal #2",
            "Seleccionar desde archivo..."});
            this.comboBoxCertificates.Location = new System.Drawing.Point(76, 22);
            this.comboBoxCertificates.Name = "comboBoxCertificates";
            this.comboBoxCertificates.Size = new System.Drawing.Size(381, 21);
            this.comboBoxCertificates.TabIndex = 2;
            this.comboBoxCertificates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controls_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Certificate";
            // 
            // groupBoxResult
            // 
            this.groupBoxResult.Controls.Add(this.DebugBox);
            this.groupBoxResult.Location = new System.Drawing.Point(182, 42);
            this.groupBoxResult.Name = "groupBoxResult";
            this.groupBoxResult.Size = new System.Drawing.Size(463, 190);
            this.groupBoxResult.TabIndex = 35;
            this.groupBoxResult.TabStop = false;
            this.groupBoxResult.Text = "3- Resultado";
            this.groupBoxResult.Visible = false;
            // 
            // debugBox
            // 
            this.DebugBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DebugBox.Location = new System.Drawing.Point(18, 22);
            this.DebugBox.Multiline = true;
            this.DebugBox.Name = "DebugBox";
            this.DebugBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DebugBox.Size = new System.Drawing.Size(425, 151);
            this.DebugBox.TabIndex = 32;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.checkBoxSignatureVisible);
            this.groupBoxOptions.Controls.Add(this.Reasontext);
            this.groupBoxOptions.Controls.Add(this.label13);
            this.groupBoxOptions.Controls.Add(this.Locationtext);
            this.groupBoxOptions.Controls.Add(this.label12);
            this.groupBoxOptions.Controls.Add(this.Contacttext);
            this.groupBoxOptions.Controls.Add(this.label11);
            this.groupBoxOptions.Controls.Add(this.comboBoxReason);
            this.groupBoxOptions.Location = new System.Drawing.Point(182, 122);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(463, 107);
            this.groupBoxOptions.TabIndex = 3;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "2- Opciones de Firma";
            // 
            // checkBoxSignatureVisible
            // 
            this.checkBoxSignatureVisible.AutoSize = true;
            this.checkBoxSignatureVisible.Checked = true;
            this.checkBoxSignatureVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSignatureVisible.Location = new System.Drawing.Point(11, 110);
            this.checkBoxSignatureVisible.Name = "checkBoxSignatureVisible";
            this.checkBoxSignatureVisible.Size = new System.Drawing.Size(123, 17);
            this.checkBoxSignatureVisible.TabIndex = 11;
            this.checkBoxSignatureVisible.Text = "Hacer visible la firma";
            this.checkBoxSignatureVisible.UseVisualStyleBackColor = true;
            this.checkBoxSignatureVisible.Visible = false;
            // 
            // Reasontext
            // 
            this.Reasontext.Location = new System.Drawing.Point(289, 20);
            this.Reasontext.Name = "Reasontext";
            this.Reasontext.Size = new System.Drawing.Size(68, 20);
            this.Reasontext.TabIndex = 6;
            this.Reasontext.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Ubicación";
            // 
            // Locationtext
            // 
            this.Locationtext.Location = new System.Drawing.Point(76, 73);
            this.Locationtext.Name = "Locationtext";
            this.Locationtext.Size = new System.Drawing.Size(282, 20);
            this.Locationtext.TabIndex = 10;
            this.Locationtext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controls_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Contacto";
            // 
            // Contacttext
            // 
            this.Contacttext.Location = new System.Drawing.Point(76, 47);
            this.Contacttext.Name = "Contacttext";
            this.Contacttext.Size = new System.Drawing.Size(282, 20);
            this.Contacttext.TabIndex = 8;
            this.Contacttext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controls_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Razón";
            // 
            // comboBoxReason
            // 
            this.comboBoxReason.FormattingEnabled = true;
            this.comboBoxReason.Items.AddRange(new object[] {
            "Soy el autor del documento.",
            "Factura electrónica.",
            "Revisión de documento.",
            "Revisión de documento, con adición de cambios.",
            "Aprobación de documento.",
            "Aprobación de documento, con adición de cambios.",
            "Desaprobación de documento.",
            "Desaprobación de documento, con adición de cambios.",
            "Otro..."});
            this.comboBoxReason.Location = new System.Drawing.Point(76, 20);
            this.comboBoxReason.Name = "comboBoxReason";
            this.comboBoxReason.Size = new System.Drawing.Size(281, 21);
            this.comboBoxReason.TabIndex = 5;
            this.comboBoxReason.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controls_KeyDown);
            // 
            // buttonSigner
            // 
            this.buttonSigner.Location = new System.Drawing.Point(282, 235);
            this.buttonSigner.Name = "buttonSigner";
            this.buttonSigner.Size = new System.Drawing.Size(186, 23);
            this.buttonSigner.TabIndex = 34;
            this.buttonSigner.Text = "Firmar documento web y enviar";
            this.buttonSigner.UseVisualStyleBackColor = true;
            this.buttonSigner.Click += new System.EventHandler(this.buttonSigner_Click);
            this.buttonSigner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controls_KeyDown);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(474, 235);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 23);
            this.buttonSave.TabIndex = 35;
            this.buttonSave.Text = "Guardar...";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controls_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(159, 302);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 36;
            this.pictureBox1.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(182, 14);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(284, 23);
            this.labelTitle.TabIndex = 37;
            this.labelTitle.Text = "Firme digitalmente los documentos online";
            // 
            // FormMain
            // 
            this.AcceptButton = this.buttonSigner;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(657, 302);
            this.ControlBox = false;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBoxResult);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonSigner);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxSelectCertificate);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firma Online";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.groupBoxSelectCertificate.ResumeLayout(false);
            this.groupBoxSelectCertificate.PerformLayout();
            this.groupBoxResult.ResumeLayout(false);
            this.groupBoxResult.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

	}
}
