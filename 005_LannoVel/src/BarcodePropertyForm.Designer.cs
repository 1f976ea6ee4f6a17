using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;


namespace LannoVel
{
    partial class BarcodePropertyForm
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para el diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodePropertyForm));
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lbTipoCodigo = new System.Windows.Forms.Label();
            this.CmbTipoCodeBarr = new System.Windows.Forms.ComboBox();
            this.lbValExterno = new System.Windows.Forms.Label();
            this.cmbValExterno = new System.Windows.Forms.ComboBox();
            this.LbHexColorTexto = new System.Windows.Forms.Label();
            this.txtHexColor = new System.Windows.Forms.TextBox();
            this.LbCaracPerm = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbTipoCaja = new System.Windows.Forms.ComboBox();
            this.lblTipoCaja = new System.Windows.Forms.Label();
            this.chkMostrarTexto = new System.Windows.Forms.CheckBox();
            this.cmbHuman = new System.Windows.Forms.ComboBox();
            this.lbHuman = new System.Windows.Forms.Label();
            this.cmbAncho = new System.Windows.Forms.ComboBox();
            this.lbAncho = new System.Windows.Forms.Label();
            this.cmbFormato = new System.Windows.Forms.ComboBox();
            this.lbFormato = new System.Windows.Forms.Label();
            this.btnCambiarColorFondo = new System.Windows.Forms.Button();
            this.cmbRendRapido = new System.Windows.Forms.ComboBox();
            this.lbRendRapido = new System.Windows.Forms.Label();
            this.tcBarCode = new System.Windows.Forms.TabControl();
            this.tpCodigo = new System.Windows.Forms.TabPage();
            this.lstFuentes = new System.Windows.Forms.ListView();
            this.chFuente = new System.Windows.Forms.ColumnHeader();
            this.chValor = new System.Windows.Forms.ColumnHeader();
            this.grpSelVarTxt = new System.Windows.Forms.GroupBox();
            this.cifTxt = new System.Windows.Forms.TextBox();
            this.removeTextBtn = new System.Windows.Forms.Button();
            this.addTextBtn = new System.Windows.Forms.Button();
            this.updateTextBtn = new System.Windows.Forms.Button();
            this.newTextBtn = new System.Windows.Forms.Button();
            this.GbPropCodBarras = new System.Windows.Forms.GroupBox();
            this.CmbViewLogo = new System.Windows.Forms.ComboBox();
            this.lbViewLogo = new System.Windows.Forms.Label();
            this.cmbLogos = new System.Windows.Forms.ComboBox();
            this.lbLogos = new System.Windows.Forms.Label();
            this.tpPropiedades = new System.Windows.Forms.TabPage();
            this.gbdataStringTags = new System.Windows.Forms.GroupBox();
            this.dataStringTagsBtn = new System.Windows.Forms.Button();
            this.dataStringTagsZPL = new System.Windows.Forms.TextBox();
            this.recoverDataStringTagsBtn = new System.Windows.Forms.CheckBox();
            this.cmbNroESCAPE = new System.Windows.Forms.ComboBox();
            this.lblNroESCAPE = new System.Windows.Forms.Label();
            this.txtEscapeZPL = new System.Windows.Forms.TextBox();
            this.lblEscapeZPL = new System.Windows.Forms.Label();
            this.lbDatastringTagsZPL = new System.Windows.Forms.Label();
            this.cmbPreAssigned = new System.Windows.Forms.ComboBox();
            this.lbTituloPreAssigned = new System.Windows.Forms.Label();
            this.grpParametros = new System.Windows.Forms.GroupBox();
            this.btnParametros = new System.Windows.Forms.Button();
            this.lblParametro1 = new System.Windows.Forms.Label();
            this.cmbParametro1 = new System.Windows.Forms.ComboBox();
            this.lblParametro2 = new System.Windows.Forms.Label();
            this.cmbParametro2 = new System.Windows.Forms.ComboBox();
            this.lblParametro3 = new System.Windows.Forms.Label();
            this.cmbParametro3 = new System.Windows.Forms.ComboBox();
            this.lblParametro4 = new System.Windows.Forms.Label();
            this.cmbParametro4 = new System.Windows.Forms.ComboBox();
            this.lblParametro5 = new System.Windows.Forms.Label();
            this.cmbParametro5 = new System.Windows.Forms.ComboBox();
            this.grpValExterno = new System.Windows.Forms.GroupBox();
            this.lblAviso = new System.Windows.Forms.Label();
            this.tpOpcionesZPL = new System.Windows.Forms.TabPage();
            this.cmbColorBarcodeFondo = new System.Windows.Forms.ComboBox();
            this.numMagnifyBarcode = new System.Windows.Forms.NumericUpDown();
            this.lblColorBarcodeFondo = new System.Windows.Forms.Label();
            this.lblMagnifyBarcode = new System.Windows.Forms.Label();
            this.lblAltofuenteZPL = new System.Windows.Forms.Label();
            this.txtfontBarCode = new System.Windows.Forms.TextBox();
            this.lblMarginBorder = new System.Windows.Forms.Label();
            this.ckyMarginBorder = new System.Windows.Forms.CheckBox();
            this.cmbFontZPL = new System.Windows.Forms.ComboBox();
            this.cmbRotate = new System.Windows.Forms.ComboBox();
            this.lblTipofuenteZPL = new System.Windows.Forms.Label();
            this.lblRotar = new System.Windows.Forms.Label();
            this.cmbMedidaBarCode = new System.Windows.Forms.ComboBox();
            this.lbUniMedBarcode = new System.Windows.Forms.Label();
            this.tpOpciones = new System.Windows.Forms.TabPage();
            this.grpOpcionesImpresion = new System.Windows.Forms.GroupBox();
            this.chkQuietZoneApply = new System.Windows.Forms.CheckBox();
            this.chkZeroRMaxi = new System.Windows.Forms.CheckBox();
            this.chkMostrarTexto2 = new System.Windows.Forms.CheckBox();
            this.grpReferencia = new System.Windows.Forms.GroupBox();
            this.lblRefhor = new System.Windows.Forms.Label();
            this.txtRefhor = new System.Windows.Forms.TextBox();
            this.lblRefvert = new System.Windows.Forms.Label();
            this.txtRefvert = new System.Windows.Forms.TextBox();
            this.lblRelacionConRefHor = new System.Windows.Forms.Label();
            this.lblNroExt = new System.Windows.Forms.Label();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tcBarCode.SuspendLayout();
            this.tpCodigo.SuspendLayout();
            this.grpSelVarTxt.SuspendLayout();
            this.GbPropCodBarras.SuspendLayout();
            this.tpPropiedades.SuspendLayout();
            this.gbdataStringTags.SuspendLayout();
            this.grpParametros.SuspendLayout();
            this.grpValExterno.SuspendLayout();
            this.tpOpcionesZPL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMagnifyBarcode)).BeginInit();
            this.tpOpciones.SuspendLayout();
            this.grpOpcionesImpresion.SuspendLayout();
            this.grpReferencia.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbCodigo
            // 
            resources.ApplyResources(this.lbCodigo, "lbCodigo");
            this.lbCodigo.Name = "lbCodigo";
            // 
            // txtCodigo
            // 
            resources.ApplyResources(this.txtCodigo, "txtCodigo");
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.TextChanged += new System.EventHandler(this.txtCodigo_TextChanged);
            this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigo_KeyPress);
            this.txtCodigo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCodigo_PreviewKeyDown);
            // 
            // lbTipoCodigo
            // 
            resources.ApplyResources(this.lbTipoCodigo, "lbTipoCodigo");
            this.lbTipoCodigo.Name = "lbTipoCodigo";
            // 
            // CmbTipoCodeBarr
            // 
            this.CmbTipoCodeBarr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTipoCodeBarr.FormattingEnabled = true;
            this.CmbTipoCodeBarr.Items.AddRange(new object[] {
            resources.GetString("CmbTipoCodeBarr.Items"),
            resources.GetString("CmbTipoCodeBarr.Items1"),
            resources.GetString("CmbTipoCodeBarr.Items2"),
            resources.GetString("CmbTipoCodeBarr.Items3"),
            resources.GetString("CmbTipoCodeBarr.Items4"),
            resources.GetString("CmbTipoCodeBarr.Items5"),
            resources.GetString("CmbTipoCodeBarr.Items6"),
            resources.GetString("CmbTipoCodeBarr.Items7"),
            resources.GetString("CmbTipoCodeBarr.Items8"),
            resources.GetString("CmbTipoCodeBarr.Items9"),
            resources.GetString("CmbTipoCodeBarr.Items10"),
            resources.GetString("CmbTipoCodeBarr.Items11"),
            resources.GetString("CmbTipoCodeBarr.Items12"),
            resources.GetString("CmbTipoCodeBarr.Items13"),
            resources.GetString("CmbTipoCodeBarr.Items14"),
            resources.GetString("CmbTipoCodeBarr.Items15"),
            resources.GetString("CmbTipoCodeBarr.Items16"),
            resources.GetString("CmbTipoCodeBarr.Items17"),
            resources.GetString("CmbTipoCodeBarr.Items18"),
            resources.GetString("CmbTipoCodeBarr.Items19"),
            resources.GetString("CmbTipoCodeBarr.Items20"),
            resources.GetString("CmbTipoCodeBarr.Items21"),
            resources.GetString("CmbTipoCodeBarr.Items22"),
            resources.GetString("CmbTipoCodeBarr.Items23"),
            resources.GetString("CmbTipoCodeBarr.Items24"),
            resources.GetString("CmbTipoCodeBarr.Items25"),
            resources.GetString("CmbTipoCodeBarr.Items26"),
            resources.GetString("CmbTipoCodeBarr.Items27"),
            resources.GetString("CmbTipoCodeBarr.Items28"),
            resources.GetString("CmbTipoCodeBarr.Items29")});
            resources.ApplyResources(this.CmbTipoCodeBarr, "CmbTipoCodeBarr");
            this.CmbTipoCodeBarr.Name = "CmbTipoCodeBarr";
            this.CmbTipoCodeBarr.SelectedIndexChanged += new System.EventHandler(this.CmbTipoCodeBarr_SelectedIndexChanged);
            // 
            // lbValExterno
            // 
            resources.ApplyResources(this.lbValExterno, "lbValExterno");
            this.lbValExterno.Name = "lbValExterno";
            // 
            // cmbValExterno
            // 
            this.cmbValExterno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValExterno.FormattingEnabled = true;
            this.cmbValExterno.Items.AddRange(new object[] {
            resources.GetString("cmbValExterno.Items"),
            resources.GetString("cmbValExterno.Items1"),
            resources.GetString("cmbValExterno.Items2"),
            resources.GetString("cmbValExterno.Items3"),
            resources.GetString("cmbValExterno.Items4"),
            resources.GetString("cmbValExterno.Items5"),
            resources.GetString("cmbValExterno.Items6"),
            resources.GetString("cmbValExterno.Items7"),
            resources.GetString("cmbValExterno.Items8"),
            resources.GetString("cmbValExterno.Items9"),
            resources.GetString("cmbValExterno.Items10"),
            resources.GetString("cmbValExterno.Items11"),
            resources.GetString("cmbValExterno.Items12"),
            resources.GetString("cmbValExterno.Items13"),
            resources.GetString("cmbValExterno.Items14"),
            resources.GetString("cmbValExterno.Items15"),
            resources.GetString("cmbValExterno.Items16"),
            resources.GetString("cmbValExterno.Items17"),
            resources.GetString("cmbValExterno.Items18"),
            resources.GetString("cmbValExterno.Items19"),
            resources.GetString("cmbValExterno.Items20"),
            resources.GetString("cmbValExterno.Items21"),
            resources.GetString("cmbValExterno.Items22"),
            resources.GetString("cmbValExterno.Items23"),
            resources.GetString("cmbValExterno.Items24"),
            resources.GetString("cmbValExterno.Items25"),
            resources.GetString("cmbValExterno.Items26"),
            resources.GetString("cmbValExterno.Items27"),
            resources.GetString("cmbValExterno.Items28"),
            resources.GetString("cmbValExterno.Items29"),
            resources.GetString("cmbValExterno.Items30"),
            resources.GetString("cmbValExterno.Items31"),
            resources.GetString("cmbValExterno.Items32"),
            resources.GetString("cmbValExterno.Items33"),
            resources.GetString("cmbValExterno.Items34"),
            resources.GetString("cmbValExterno.Items35"),
            resources.GetString("cmbValExterno.Items36"),
            resources.GetString("cmbValExterno.Items37"),
            resources.GetString("cmbValExterno.Items38"),
            resources.GetString("cmbValExterno.Items39"),
            resources.GetString("cmbValExterno.Items40"),
            resources.GetString("cmbValExterno.Items41"),
            resources.GetString("cmbValExterno.Items42"),
            resources.GetString("cmbValExterno.Items43"),
            resources.GetString("cmbValExterno.Items44"),
            resources.GetString("cmbValExterno.Items45"),
            resources.GetString("cmbValExterno.Items46"),
            resources.GetString("cmbValExterno.Items47"),
            resources.GetString("cmbValExterno.Items48"),
            resources.GetString("cmbValExterno.Items49"),
            resources.GetString("cmbValExterno.Items50"),
            resources.GetString("cmbValExterno.Items51"),
            resources.GetString("cmbValExterno.Items52"),
            resources.GetString("cmbValExterno.Items53"),
            resources.GetString("cmbValExterno.Items54"),
            resources.GetString("cmbValExterno.Items55"),
            resources.GetString("cmbValExterno.Items56"),
            resources.GetString("cmbValExterno.Items57"),
            resources.GetString("cmbValExterno.Items58"),
            resources.GetString("cmbValExterno.Items59"),
            resources.GetString("cmbValExterno.Items60"),
            resources.GetString("cmbValExterno.Items61"),
            resources.GetString("cmbValExterno.Items62"),
            resources.GetString("cmbValExterno.Items63"),
            resources.GetString("cmbValExterno.Items64"),
            resources.GetString("cmbValExterno.Items65"),
            resources.GetString("cmbValExterno.Items66"),
            resources.GetString("cmbValExterno.Items67"),
            resources.GetString("cmbValExterno.Items68"),
            resources.GetString("cmbValExterno.Items69"),
            resources.GetString("cmbValExterno.Items70"),
            resources.GetString("cmbValExterno.Items71"),
            resources.GetString("cmbValExterno.Items72"),
            resources.GetString("cmbValExterno.Items73"),
            resources.GetString("cmbValExterno.Items74"),
            resources.GetString("cmbValExterno.Items75"),
            resources.GetString("cmbValExterno.Items76"),
            resources.GetString("cmbValExterno.Items77"),
            resources.GetString("cmbValExterno.Items78"),
            resources.GetString("cmbValExterno.Items79"),
            resources.GetString("cmbValExterno.Items80"),
            resources.GetString("cmbValExterno.Items81"),
            resources.GetString("cmbValExterno.Items82"),
            resources.GetString("cmbValExterno.Items83"),
            resources.GetString("cmbValExterno.Items84"),
            resources.GetString("cmbValExterno.Items85"),
            resources.GetString("cmbValExterno.Items86"),
            resources.GetString("cmbValExterno.Items87"),
            resources.GetString("cmbValExterno.Items88"),
            resources.GetString("cmbValExterno.Items89"),
            resources.GetString("cmbValExterno.Items90"),
            resources.GetString("cmbValExterno.Items91"),
            resources.GetString("cmbValExterno.Items92"),
            resources.GetString("cmbValExterno.Items93"),
            resources.GetString("cmbValExterno.Items94"),
            resources.GetString("cmbValExterno.Items95"),
            resources.GetString("cmbValExterno.Items96"),
            resources.GetString("cmbValExterno.Items97"),
            resources.GetString("cmbValExterno.Items98"),
            resources.GetString("cmbValExterno.Items99"),
            resources.GetString("cmbValExterno.Items100"),
            resources.GetString("cmbValExterno.Items101"),
            resources.GetString("cmbValExterno.Items102"),
            resources.GetString("cmbValExterno.Items103"),
            resources.GetString("cmbValExterno.Items104"),
            resources.GetString("cmbValExterno.Items105"),
            resources.GetString("cmbValExterno.Items106"),
            resources.GetString("cmbValExterno.Items107"),
            resources.GetString("cmbValExterno.Items108"),
            resources.GetString("cmbValExterno.Items109"),
            resources.GetString("cmbValExterno.Items110"),
            resources.GetString("cmbValExterno.Items111"),
            resources.GetString("cmbValExterno.Items112"),
            resources.GetString("cmbValExterno.Items113"),
            resources.GetString("cmbValExterno.Items114"),
            resources.GetString("cmbValExterno.Items115"),
            resources.GetString("cmbValExterno.Items116"),
            resources.GetString("cmbValExterno.Items117"),
            resources.GetString("cmbValExterno.Items118"),
            resources.GetString("cmbValExterno.Items119"),
            resources.GetString("cmbValExterno.Items120"),
            resources.GetString("cmbValExterno.Items121"),
            resources.GetString("cmbValExterno.Items122"),
            resources.GetString("cmbValExterno.Items123"),
            resources.GetString("cmbValExterno.Items124"),
            resources.GetString("cmbValExterno.Items125"),
            resources.GetString("cmbValExterno.Items126"),
            resources.GetString("cmbValExterno.Items127"),
            resources.GetString("cmbValExterno.Items128"),
            resources.GetString("cmbValExterno.Items129"),
            resources.GetString("cmbValExterno.Items130"),
            resources.GetString("cmbValExterno.Items131"),
            resources.GetString("cmbValExterno.Items132"),
            resources.GetString("cmbValExterno.Items133"),
            resources.GetString("cmbValExterno.Items134"),
            resources.GetString("cmbValExterno.Items135"),
            resources.GetString("cmbValExterno.Items136"),
            resources.GetString("cmbValExterno.Items137"),
            resources.GetString("cmbValExterno.Items138"),
            resources.GetString("cmbValExterno.Items139"),
            resources.GetString("cmbValExterno.Items140"),
            resources.GetString("cmbValExterno.Items141"),
            resources.GetString("cmbValExterno.Items142"),
            resources.GetString("cmbValExterno.Items143"),
            resources.GetString("cmbValExterno.Items144"),
            resources.GetString("cmbValExterno.Items145"),
            resources.GetString("cmbValExterno.Items146"),
            resources.GetString("cmbValExterno.Items147"),
            resources.GetString("cmbValExterno.Items148"),
            resources.GetString("cmbValExterno.Items149"),
            resources.GetString("cmbValExterno.Items150"),
            resources.GetString("cmbValExterno.Items151"),
            resources.GetString("cmbValExterno.Items152"),
            resources.GetString("cmbValExterno.Items153"),
            resources.GetString("cmbValExterno.Items154"),
            resources.GetString("cmbValExterno.Items155"),
            resources.GetString("cmbValExterno.Items156"),
            resources.GetString("cmbValExterno.Items157"),
            resources.GetString("cmbValExterno.Items158")});
            resources.ApplyResources(this.cmbValExterno, "cmbValExterno");
            this.cmbValExterno.Name = "cmbValExterno";
            this.cmbValExterno.SelectedIndexChanged += new System.EventHandler(this.cmbValExterno_SelectedIndexChanged);
            // 
            // LbHexColorTexto
            // 
            resources.ApplyResources(this.LbHexColorTexto, "LbHexColorTexto");
            this.LbHexColorTexto.Name = "LbHexColorTexto";
            // 
            // txtHexColor
            // 
            resources.ApplyResources(this.txtHexColor, "txtHexColor");
            this.txtHexColor.Name = "txtHexColor";
            // 
            // LbCaracPerm
            // 
            resources.ApplyResources(this.LbCaracPerm, "LbCaracPerm");
            this.LbCaracPerm.Name = "LbCaracPerm";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbTipoCaja
            // 
            this.cmbTipoCaja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoCaja.FormattingEnabled = true;
            this.cmbTipoCaja.Items.AddRange(new object[] {
            resources.GetString("cmbTipoCaja.Items"),
            resources.GetString("cmbTipoCaja.Items1"),
            resources.GetString("cmbTipoCaja.Items2"),
            resources.GetString("cmbTipoCaja.Items3")});
            resources.ApplyResources(this.cmbTipoCaja, "cmbTipoCaja");
            this.cmbTipoCaja.Name = "cmbTipoCaja";
            // 
            // lblTipoCaja
            // 
            resources.ApplyResources(this.lblTipoCaja, "lblTipoCaja");
            this.lblTipoCaja.Name = "lblTipoCaja";
            // 
            // chkMostrarTexto
            // 
            resources.ApplyResources(this.chkMostrarTexto, "chkMostrarTexto");
            this.chkMostrarTexto.Checked = true;
            this.chkMostrarTexto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMostrarTexto.Name = "chkMostrarTexto";
            this.chkMostrarTexto.UseVisualStyleBackColor = true;
            // 
            // cmbHuman
            // 
            this.cmbHuman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHuman.FormattingEnabled = true;
            this.cmbHuman.Items.AddRange(new object[] {
            resources.GetString("cmbHuman.Items"),
            resources.GetString("cmbHuman.Items1")});
            resources.ApplyResources(this.cmbHuman, "cmbHuman");
            this.cmbHuman.Name = "cmbHuman";
            // 
            // lbHuman
            // 
            resources.ApplyResources(this.lbHuman, "lbHuman");
            this.lbHuman.Name = "lbHuman";
            // 
            // cmbAncho
            // 
            this.cmbAncho.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAncho.FormattingEnabled = true;
            this.cmbAncho.Items.AddRange(new object[] {
            resources.GetString("cmbAncho.Items"),
            resources.GetString("cmbAncho.Items1"),
            resources.GetString("cmbAncho.Items2"),
            resources.GetString("cmbAncho.Items3"),
            resources.GetString("cmbAncho.Items4"),
            resources.GetString("cmbAncho.Items5"),
            resources.GetString("cmbAncho.Items6"),
            resources.GetString("cmbAncho.Items7")});
            resources.ApplyResources(this.cmbAncho, "cmbAncho");
            this.cmbAncho.Name = "cmbAncho";
            // 
            // lbAncho
            // 
            resources.ApplyResources(this.lbAncho, "lbAncho");
            this.lbAncho.Name = "lbAncho";
            // 
            // cmbFormato
            // 
            this.cmbFormato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormato.FormattingEnabled = true;
            this.cmbFormato.Items.AddRange(new object[] {
            resources.GetString("cmbFormato.Items"),
            resources.GetString("cmbFormato.Items1"),
            resources.GetString("cmbFormato.Items2"),
            resources.GetString("cmbFormato.Items3"),
            resources.GetString("cmbFormato.Items4"),
            resources.GetString("cmbFormato.Items5")});
            resources.ApplyResources(this.cmbFormato, "cmbFormato");
            this.cmbFormato.Name = "cmbFormato";
            this.cmbFormato.SelectedIndexChanged += new System.EventHandler(this.cmbFormato_SelectedIndexChanged);
            // 
            // lbFormato
            // 
            resources.ApplyResources(this.lbFormato, "lbFormato");
            this.lbFormato.Name = "lbFormato";
            // 
            // btnCambiarColorFondo
            // 
            resources.ApplyResources(this.btnCambiarColorFondo, "btnCambiarColorFondo");
            this.btnCambiarColorFondo.Name = "btnCambiarColorFondo";
            this.btnCambiarColorFondo.UseVisualStyleBackColor = true;
            this.btnCambiarColorFondo.Click += new System.EventHandler(this.btnCambiarColorFondo_Click);
            // 
            // cmbRendRapido
            // 
            this.cmbRendRapido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRendRapido.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRendRapido, "cmbRendRapido");
            this.cmbRendRapido.Name = "cmbRendRapido";
            this.cmbRendRapido.SelectedIndexChanged += new System.EventHandler(this.cmbRendRapido_SelectedIndexChanged);
            // 
            // lbRendRapido
            // 
            resources.ApplyResources(this.lbRendRapido, "lbRendRapido");
            this.lbRendRapido.Name = "lbRendRapido";
            // 
            // tcBarCode
            // 
            this.tcBarCode.Controls.Add(this.tpCodigo);
            this.tcBarCode.Controls.Add(this.tpPropiedades);
            this.tcBarCode.Controls.Add(this.tpOpcionesZPL);
            this.tcBarCode.Controls.Add(this.tpOpciones);
            resources.ApplyResources(this.tcBarCode, "tcBarCode");
            this.tcBarCode.Name = "tcBarCode";
            this.tcBarCode.SelectedIndex = 0;
            // 
            // tpCodigo
            // 
            this.tpCodigo.Controls.Add(this.lstFuentes);
            this.tpCodigo.Controls.Add(this.grpSelVarTxt);
            this.tpCodigo.Controls.Add(this.removeTextBtn);
            this.tpCodigo.Controls.Add(this.addTextBtn);
            this.tpCodigo.Controls.Add(this.updateTextBtn);
            this.tpCodigo.Controls.Add(this.newTextBtn);
            this.tpCodigo.Controls.Add(this.GbPropCodBarras);
            this.tpCodigo.Controls.Add(this.lbLogos);
            resources.ApplyResources(this.tpCodigo, "tpCodigo");
            this.tpCodigo.Name = "tpCodigo";
            this.tpCodigo.UseVisualStyleBackColor = true;
            // 
            // lstFuentes
            // 
            this.lstFuentes.AutoArrange = false;
            this.lstFuentes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFuente,
            this.chValor});
            this.lstFuentes.FullRowSelect = true;
            this.lstFuentes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFuentes.HideSelection = false;
            resources.ApplyResources(this.lstFuentes, "lstFuentes");
            this.lstFuentes.MultiSelect = false;
            this.lstFuentes.Name = "lstFuentes";
            this.lstFuentes.ShowGroups = false;
            this.lstFuentes.UseCompatibleStateImageBehavior = false;
            this.lstFuentes.View = System.Windows.Forms.View.Details;
            this.lstFuentes.SelectedIndexChanged += new System.EventHandler(this.lstFuentes_SelectedIndexChanged);
            this.lstFuentes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstFuentes_MouseUp);
            // 
            // chFuente
            // 
            resources.ApplyResources(this.chFuente, "chFuente");
            // 
            // chValor
            // 
            resources.ApplyResources(this.chValor, "chValor");
            // 
            // grpSelVarTxt
            // 
            this.grpSelVarTxt.Controls.Add(this.cifTxt);
            resources.ApplyResources(this.grpSelVarTxt, "grpSelVarTxt");
            this.grpSelVarTxt.Name = "grpSelVarTxt";
            this.grpSelVarTxt.TabStop = false;
            // 
            // cifTxt
            // 
            this.cifTxt.BackColor = System.Drawing.Color.White;
            this.cifTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.cifTxt, "cifTxt");
            this.cifTxt.ForeColor = System.Drawing.Color.Black;
            this.cifTxt.Name = "cifTxt";
            this.cifTxt.ReadOnly = true;
            // 
            // removeTextBtn
            // 
            resources.ApplyResources(this.removeTextBtn, "removeTextBtn");
            this.removeTextBtn.Name = "removeTextBtn";
            this.ToolTip1.SetToolTip(this.removeTextBtn, resources.GetString("removeTextBtn.ToolTip"));
            this.removeTextBtn.UseVisualStyleBackColor = true;
            this.removeTextBtn.Click += new System.EventHandler(this.removeTextBtn_Click);
            // 
            // addTextBtn
            // 
            resources.ApplyResources(this.addTextBtn, "addTextBtn");
            this.addTextBtn.Name = "addTextBtn";
            this.ToolTip1.SetToolTip(this.addTextBtn, resources.GetString("addTextBtn.ToolTip"));
            this.addTextBtn.UseVisualStyleBackColor = true;
            this.addTextBtn.Click += new System.EventHandler(this.addTextBtn_Click);
            // 
            // updateTextBtn
            // 
            resources.ApplyResources(this.updateTextBtn, "updateTextBtn");
            this.updateTextBtn.Name = "updateTextBtn";
            this.ToolTip1.SetToolTip(this.updateTextBtn, resources.GetString("updateTextBtn.ToolTip"));
            this.updateTextBtn.UseVisualStyleBackColor = true;
            this.updateTextBtn.Click += new System.EventHandler(this.updateTextBtn_Click);
            // 
            // newTextBtn
            // 
            resources.ApplyResources(this.newTextBtn, "newTextBtn");
            this.newTextBtn.Name = "newTextBtn";
            this.ToolTip1.SetToolTip(this.newTextBtn, resources.GetString("newTextBtn.ToolTip"));
            this.newTextBtn.UseVisualStyleBackColor = true;
            this.newTextBtn.Click += new System.EventHandler(this.newTextBtn_Click);
            // 
            // GbPropCodBarras
            // 
            this.GbPropCodBarras.Controls.Add(this.CmbViewLogo);
            this.GbPropCodBarras.Controls.Add(this.lbViewLogo);
            this.GbPropCodBarras.Controls.Add(this.cmbLogos);
            this.GbPropCodBarras.Controls.Add(this.lbFormato);
            this.GbPropCodBarras.Controls.Add(this.cmbFormato);
            this.GbPropCodBarras.Controls.Add(this.lbRendRapido);
            this.GbPropCodBarras.Controls.Add(this.cmbRendRapido);
            this.GbPropCodBarras.Controls.Add(this.lbCodigo);
            this.GbPropCodBarras.Controls.Add(this.txtCodigo);
            this.GbPropCodBarras.Controls.Add(this.btnCambiarColorFondo);
            resources.ApplyResources(this.GbPropCodBarras, "GbPropCodBarras");
            this.GbPropCodBarras.Name = "GbPropCodBarras";
            this.GbPropCodBarras.TabStop = false;
            // 
            // CmbViewLogo
            // 
            this.CmbViewLogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbViewLogo.FormattingEnabled = true;
            resources.ApplyResources(this.CmbViewLogo, "CmbViewLogo");
            this.CmbViewLogo.Name = "CmbViewLogo";
            this.CmbViewLogo.SelectedIndexChanged += new System.EventHandler(this.CmbViewLogo_SelectedIndexChanged);
            // 
            // lbViewLogo
            // 
            resources.ApplyResources(this.lbViewLogo, "lbViewLogo");
            this.lbViewLogo.Name = "lbViewLogo";
            // 
            // cmbLogos
            // 
            this.cmbLogos.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLogos, "cmbLogos");
            this.cmbLogos.Name = "cmbLogos";
            this.cmbLogos.SelectedIndexChanged += new System.EventHandler(this.cmbLogos_SelectedIndexChanged);
            this.cmbLogos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLogos_KeyPress);
            this.cmbLogos.Leave += new System.EventHandler(this.cmbLogos_Leave);
            // 
            // lbLogos
            // 
            resources.ApplyResources(this.lbLogos, "lbLogos");
            this.lbLogos.Name = "lbLogos";
            // 
            // tpPropiedades
            // 
            this.tpPropiedades.Controls.Add(this.gbdataStringTags);
            this.tpPropiedades.Controls.Add(this.grpParametros);
            this.tpPropiedades.Controls.Add(this.grpValExterno);
            this.tpPropiedades.Controls.Add(this.lbTipoCodigo);
            this.tpPropiedades.Controls.Add(this.CmbTipoCodeBarr);
            resources.ApplyResources(this.tpPropiedades, "tpPropiedades");
            this.tpPropiedades.Name = "tpPropiedades";
            this.tpPropiedades.UseVisualStyleBackColor = true;
            // 
            // gbdataStringTags
            // 
            this.gbdataStringTags.Controls.Add(this.dataStringTagsBtn);
            this.gbdataStringTags.Controls.Add(this.dataStringTagsZPL);
            this.gbdataStringTags.Controls.Add(this.recoverDataStringTagsBtn);
            this.gbdataStringTags.Controls.Add(this.cmbNroESCAPE);
            this.gbdataStringTags.Controls.Add(this.lblNroESCAPE);
            this.gbdataStringTags.Controls.Add(this.txtEscapeZPL);
            this.gbdataStringTags.Controls.Add(this.lblEscapeZPL);
            this.gbdataStringTags.Controls.Add(this.lbDatastringTagsZPL);
            this.gbdataStringTags.Controls.Add(this.cmbPreAssigned);
            this.gbdataStringTags.Controls.Add(this.lbTituloPreAssigned);
            resources.ApplyResources(this.gbdataStringTags, "gbdataStringTags");
            this.gbdataStringTags.Name = "gbdataStringTags";
            this.gbdataStringTags.TabStop = false;
            // 
            // dataStringTagsBtn
            // 
            resources.ApplyResources(this.dataStringTagsBtn, "dataStringTagsBtn");
            this.dataStringTagsBtn.Name = "dataStringTagsBtn";
            this.dataStringTagsBtn.UseVisualStyleBackColor = true;
            this.dataStringTagsBtn.Click += new System.EventHandler(this.dataStringTagsBtn_Click);
            // 
            // dataStringTagsZPL
            // 
            resources.ApplyResources(this.dataStringTagsZPL, "dataStringTagsZPL");
            this.dataStringTagsZPL.Name = "dataStringTagsZPL";
            // 
            // recoverDataStringTagsBtn
            // 
            resources.ApplyResources(this.recoverDataStringTagsBtn, "recoverDataStringTagsBtn");
            this.recoverDataStringTagsBtn.Name = "recoverDataStringTagsBtn";
            this.recoverDataStringTagsBtn.UseVisualStyleBackColor = true;
            // 
            // cmbNroESCAPE
            // 
            this.cmbNroESCAPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNroESCAPE.FormattingEnabled = true;
            this.cmbNroESCAPE.Items.AddRange(new object[] {
            resources.GetString("cmbNroESCAPE.Items"),
            resources.GetString("cmbNroESCAPE.Items1"),
            resources.GetString("cmbNroESCAPE.Items2"),
            resources.GetString("cmbNroESCAPE.Items3")});
            resources.ApplyResources(this.cmbNroESCAPE, "cmbNroESCAPE");
            this.cmbNroESCAPE.Name = "cmbNroESCAPE";
            // 
            // lblNroESCAPE
            // 
            resources.ApplyResources(this.lblNroESCAPE, "lblNroESCAPE");
            this.lblNroESCAPE.Name = "lblNroESCAPE";
            // 
            // txtEscapeZPL
            // 
            resources.ApplyResources(this.txtEscapeZPL, "txtEscapeZPL");
            this.txtEscapeZPL.Name = "txtEscapeZPL";
            // 
            // lblEscapeZPL
            // 
            resources.ApplyResources(this.lblEscapeZPL, "lblEscapeZPL");
            this.lblEscapeZPL.Name = "lblEscapeZPL";
            // 
            // lbDatastringTagsZPL
            // 
            resources.ApplyResources(this.lbDatastringTagsZPL, "lbDatastringTagsZPL");
            this.lbDatastringTagsZPL.Name = "lbDatastringTagsZPL";
            // 
            // cmbPreAssigned
            // 
            this.cmbPreAssigned.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPreAssigned.FormattingEnabled = true;
            this.cmbPreAssigned.Items.AddRange(new object[] {
            resources.GetString("cmbPreAssigned.Items"),
            resources.GetString("cmbPreAssigned.Items1"),
            resources.GetString("cmbPreAssigned.Items2")});
            resources.ApplyResources(this.cmbPreAssigned, "cmbPreAssigned");
            this.cmbPreAssigned.Name = "cmbPreAssigned";
            // 
            // lbTituloPreAssigned
            // 
            resources.ApplyResources(this.lbTituloPreAssigned, "lbTituloPreAssigned");
            this.lbTituloPreAssigned.Name = "lbTituloPreAssigned";
            // 
            // grpParametros
            // 
            this.grpParametros.Controls.Add(this.btnParametros);
            this.grpParametros.Controls.Add(this.lblParametro1);
            this.grpParametros.Controls.Add(this.cmbParametro1);
            this.grpParametros.Controls.Add(this.lblParametro2);
            this.grpParametros.Controls.Add(this.cmbParametro2);
            this.grpParametros.Controls.Add(this.lblParametro3);
            this.grpParametros.Controls.Add(this.cmbParametro3);
            this.grpParametros.Controls.Add(this.lblParametro4);
            this.grpParametros.Controls.Add(this.cmbParametro4);
            this.grpParametros.Controls.Add(this.lblParametro5);
            this.grpParametros.Controls.Add(this.cmbParametro5);
            this.grpParametros.Controls.Add(this.chkMostrarTexto);
            this.grpParametros.Controls.Add(this.lblTipoCaja);
            this.grpParametros.Controls.Add(this.cmbTipoCaja);
            resources.ApplyResources(this.grpParametros, "grpParametros");
            this.grpParametros.Name = "grpParametros";
            this.grpParametros.TabStop = false;
            // 
            // btnParametros
            // 
            resources.ApplyResources(this.btnParametros, "btnParametros");
            this.btnParametros.Name = "btnParametros";
            this.btnParametros.UseVisualStyleBackColor = true;
            this.btnParametros.Click += new System.EventHandler(this.btnParametros_Click);
            // 
            // lblParametro1
            // 
            resources.ApplyResources(this.lblParametro1, "lblParametro1");
            this.lblParametro1.Name = "lblParametro1";
            // 
            // cmbParametro1
            // 
            this.cmbParametro1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParametro1.FormattingEnabled = true;
            this.cmbParametro1.Items.AddRange(new object[] {
            resources.GetString("cmbParametro1.Items"),
            resources.GetString("cmbParametro1.Items1"),
            resources.GetString("cmbParametro1.Items2"),
            resources.GetString("cmbParametro1.Items3"),
            resources.GetString("cmbParametro1.Items4"),
            resources.GetString("cmbParametro1.Items5"),
            resources.GetString("cmbParametro1.Items6"),
            resources.GetString("cmbParametro1.Items7"),
            resources.GetString("cmbParametro1.Items8"),
            resources.GetString("cmbParametro1.Items9"),
            resources.GetString("cmbParametro1.Items10"),
            resources.GetString("cmbParametro1.Items11"),
            resources.GetString("cmbParametro1.Items12"),
            resources.GetString("cmbParametro1.Items13"),
            resources.GetString("cmbParametro1.Items14"),
            resources.GetString("cmbParametro1.Items15"),
            resources.GetString("cmbParametro1.Items16"),
            resources.GetString("cmbParametro1.Items17"),
            resources.GetString("cmbParametro1.Items18"),
            resources.GetString("cmbParametro1.Items19"),
            resources.GetString("cmbParametro1.Items20"),
            resources.GetString("cmbParametro1.Items21"),
            resources.GetString("cmbParametro1.Items22"),
            resources.GetString("cmbParametro1.Items23"),
            resources.GetString("cmbParametro1.Items24"),
            resources.GetString("cmbParametro1.Items25"),
            resources.GetString("cmbParametro1.Items26"),
            resources.GetString("cmbParametro1.Items27"),
            resources.GetString("cmbParametro1.Items28"),
            resources.GetString("cmbParametro1.Items29"),
            resources.GetString("cmbParametro1.Items30"),
            resources.GetString("cmbParametro1.Items31"),
            resources.GetString("cmbParametro1.Items32")});
            resources.ApplyResources(this.cmbParametro1, "cmbParametro1");
            this.cmbParametro1.Name = "cmbParametro1";
            // 
            // lblParametro2
            // 
            resources.ApplyResources(this.lblParametro2, "lblParametro2");
            this.lblParametro2.Name = "lblParametro2";
            // 
            // cmbParametro2
            // 
            this.cmbParametro2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParametro2.FormattingEnabled = true;
            this.cmbParametro2.Items.AddRange(new object[] {
            resources.GetString("cmbParametro2.Items"),
            resources.GetString("cmbParametro2.Items1"),
            resources.GetString("cmbParametro2.Items2"),
            resources.GetString("cmbParametro2.Items3"),
            resources.GetString("cmbParametro2.Items4"),
            resources.GetString("cmbParametro2.Items5"),
            resources.GetString("cmbParametro2.Items6"),
            resources.GetString("cmbParametro2.Items7"),
            resources.GetString("cmbParametro2.Items8"),
            resources.GetString("cmbParametro2.Items9"),
            resources.GetString("cmbParametro2.Items10"),
            resources.GetString("cmbParametro2.Items11"),
            resources.GetString("cmbParametro2.Items12"),
            resources.GetString("cmbParametro2.Items13"),
            resources.GetString("cmbParametro2.Items14"),
            resources.GetString("cmbParametro2.Items15"),
            resources.GetString("cmbParametro2.Items16"),
            resources.GetString("cmbParametro2.Items17"),
            resources.GetString("cmbParametro2.Items18"),
            resources.GetString("cmbParametro2.Items19"),
            resources.GetString("cmbParametro2.Items20"),
            resources.GetString("cmbParametro2.Items21"),
            resources.GetString("cmbParametro2.Items22"),
            resources.GetString("cmbParametro2.Items23"),
            resources.GetString("cmbParametro2.Items24"),
            resources.GetString("cmbParametro2.Items25"),
            resources.GetString("cmbParametro2.Items26"),
            resources.GetString("cmbParametro2.Items27"),
            resources.GetString("cmbParametro2.Items28"),
            resources.GetString("cmbParametro2.Items29"),
            resources.GetString("cmbParametro2.Items30")});
            resources.ApplyResources(this.cmbParametro2, "cmbParametro2");
            this.cmbParametro2.Name = "cmbParametro2";
            // 
            // lblParametro3
            // 
            resources.ApplyResources(this.lblParametro3, "lblParametro3");
            this.lblParametro3.Name = "lblParametro3";
            // 
            // cmbParametro3
            // 
            this.cmbParametro3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParametro3.FormattingEnabled = true;
            this.cmbParametro3.Items.AddRange(new object[] {
            resources.GetString("cmbParametro3.Items"),
            resources.GetString("cmbParametro3.Items1"),
            resources.GetString("cmbParametro3.Items2"),
            resources.GetString("cmbParametro3.Items3"),
            resources.GetString("cmbParametro3.Items4"),
            resources.GetString("cmbParametro3.Items5"),
            resources.GetString("cmbParametro3.Items6"),
            resources.GetString("cmbParametro3.Items7"),
            resources.GetString("cmbParametro3.Items8"),
            resources.GetString("cmbParametro3.Items9"),
            resources.GetString("cmbParametro3.Items10"),
            resources.GetString("cmbParametro3.Items11"),
            resources.GetString("cmbParametro3.Items12"),
            resources.GetString("cmbParametro3.Items13"),
            resources.GetString("cmbParametro3.Items14"),
            resources.GetString("cmbParametro3.Items15"),
            resources.GetString("cmbParametro3.Items16"),
            resources.GetString("cmbParametro3.Items17"),
            resources.GetString("cmbParametro3.Items18"),
            resources.GetString("cmbParametro3.Items19"),
            resources.GetString("cmbParametro3.Items20"),
            resources.GetString("cmbParametro3.Items21"),
            resources.GetString("cmbParametro3.Items22"),
            resources.GetString("cmbParametro3.Items23"),
            resources.GetString("cmbParametro3.Items24"),
            resources.GetString("cmbParametro3.Items25"),
            resources.GetString("cmbParametro3.Items26"),
            resources.GetString("cmbParametro3.Items27"),
            resources.GetString("cmbParametro3.Items28"),
            resources.GetString("cmbParametro3.Items29"),
            resources.GetString("cmbParametro3.Items30"),
            resources.GetString("cmbParametro3.Items31"),
            resources.GetString("cmbParametro3.Items32"),
            resources.GetString("cmbParametro3.Items33"),
            resources.GetString("cmbParametro3.Items34"),
            resources.GetString("cmbParametro3.Items35"),
            resources.GetString("cmbParametro3.Items36"),
            resources.GetString("cmbParametro3.Items37"),
            resources.GetString("cmbParametro3.Items38"),
            resources.GetString("cmbParametro3.Items39"),
            resources.GetString("cmbParametro3.Items40"),
            resources.GetString("cmbParametro3.Items41"),
            resources.GetString("cmbParametro3.Items42"),
            resources.GetString("cmbParametro3.Items43"),
            resources.GetString("cmbParametro3.Items44"),
            resources.GetString("cmbParametro3.Items45"),
            resources.GetString("cmbParametro3.Items46"),
            resources.GetString("cmbParametro3.Items47"),
            resources.GetString("cmbParametro3.Items48"),
            resources.GetString("cmbParametro3.Items49"),
            resources.GetString("cmbParametro3.Items50"),
            resources.GetString("cmbParametro3.Items51"),
            resources.GetString("cmbParametro3.Items52"),
            resources.GetString("cmbParametro3.Items53"),
            resources.GetString("cmbParametro3.Items54"),
            resources.GetString("cmbParametro3.Items55"),
            resources.GetString("cmbParametro3.Items56"),
            resources.GetString("cmbParametro3.Items57"),
            resources.GetString("cmbParametro3.Items58"),
            resources.GetString("cmbParametro3.Items59"),
            resources.GetString("cmbParametro3.Items60"),
            resources.GetString("cmbParametro3.Items61"),
            resources.GetString("cmbParametro3.Items62"),
            resources.GetString("cmbParametro3.Items63"),
            resources.GetString("cmbParametro3.Items64"),
            resources.GetString("cmbParametro3.Items65"),
            resources.GetString("cmbParametro3.Items66"),
            resources.GetString("cmbParametro3.Items67"),
            resources.GetString("cmbParametro3.Items68"),
            resources.GetString("cmbParametro3.Items69"),
            resources.GetString("cmbParametro3.Items70"),
            resources.GetString("cmbParametro3.Items71"),
            resources.GetString("cmbParametro3.Items72"),
            resources.GetString("cmbParametro3.Items73"),
            resources.GetString("cmbParametro3.Items74"),
            resources.GetString("cmbParametro3.Items75"),
            resources.GetString("cmbParametro3.Items76"),
            resources.GetString("cmbParametro3.Items77"),
            resources.GetString("cmbParametro3.Items78"),
            resources.GetString("cmbParametro3.Items79"),
            resources.GetString("cmbParametro3.Items80"),
            resources.GetString("cmbParametro3.Items81"),
            resources.GetString("cmbParametro3.Items82"),
            resources.GetString("cmbParametro3.Items83"),
            resources.GetString("cmbParametro3.Items84"),
            resources.GetString("cmbParametro3.Items85"),
            resources.GetString("cmbParametro3.Items86"),
            resources.GetString("cmbParametro3.Items87"),
            resources.GetString("cmbParametro3.Items88")});
            resources.ApplyResources(this.cmbParametro3, "cmbParametro3");
            this.cmbParametro3.Name = "cmbParametro3";
            // 
            // lblParametro4
            // 
            resources.ApplyResources(this.lblParametro4, "lblParametro4");
            this.lblParametro4.Name = "lblParametro4";
            // 
            // cmbParametro4
            // 
            this.cmbParametro4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParametro4.FormattingEnabled = true;
            this.cmbParametro4.Items.AddRange(new object[] {
            resources.GetString("cmbParametro4.Items"),
            resources.GetString("cmbParametro4.Items1"),
            resources.GetString("cmbParametro4.Items2"),
            resources.GetString("cmbParametro4.Items3"),
            resources.GetString("cmbParametro4.Items4"),
            resources.GetString("cmbParametro4.Items5"),
            resources.GetString("cmbParametro4.Items6"),
            resources.GetString("cmbParametro4.Items7"),
            resources.GetString("cmbParametro4.Items8"),
            resources.GetString("cmbParametro4.Items9"),
            resources.GetString("cmbParametro4.Items10"),
            resources.GetString("cmbParametro4.Items11"),
            resources.GetString("cmbParametro4.Items12"),
            resources.GetString("cmbParametro4.Items13"),
            resources.GetString("cmbParametro4.Items14"),
            resources.GetString("cmbParametro4.Items15"),
            resources.GetString("cmbParametro4.Items16"),
            resources.GetString("cmbParametro4.Items17"),
            resources.GetString("cmbParametro4.Items18"),
            resources.GetString("cmbParametro4.Items19"),
            resources.GetString("cmbParametro4.Items20"),
            resources.GetString("cmbParametro4.Items21"),
            resources.GetString("cmbParametro4.Items22"),
            resources.GetString("cmbParametro4.Items23"),
            resources.GetString("cmbParametro4.Items24"),
            resources.GetString("cmbParametro4.Items25"),
            resources.GetString("cmbParametro4.Items26"),
            resources.GetString("cmbParametro4.Items27"),
            resources.GetString("cmbParametro4.Items28"),
            resources.GetString("cmbParametro4.Items29"),
            resources.GetString("cmbParametro4.Items30"),
            resources.GetString("cmbParametro4.Items31"),
            resources.GetString("cmbParametro4.Items32"),
            resources.GetString("cmbParametro4.Items33"),
            resources.GetString("cmbParametro4.Items34"),
            resources.GetString("cmbParametro4.Items35"),
            resources.GetString("cmbParametro4.Items36"),
            resources.GetString("cmbParametro4.Items37"),
            resources.GetString("cmbParametro4.Items38"),
            resources.GetString("cmbParametro4.Items39"),
            resources.GetString("cmbParametro4.Items40")});
            resources.ApplyResources(this.cmbParametro4, "cmbParametro4");
            this.cmbParametro4.Name = "cmbParametro4";
            // 
            // lblParametro5
            // 
            resources.ApplyResources(this.lblParametro5, "lblParametro5");
            this.lblParametro5.Name = "lblParametro5";
            // 
            // cmbParametro5
            // 
            this.cmbParametro5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParametro5.FormattingEnabled = true;
            this.cmbParametro5.Items.AddRange(new object[] {
            resources.GetString("cmbParametro5.Items"),
            resources.GetString("cmbParametro5.Items1")});
            resources.ApplyResources(this.cmbParametro5, "cmbParametro5");
            this.cmbParametro5.Name = "cmbParametro5";
            // 
            // grpValExterno
            // 
            this.grpValExterno.Controls.Add(this.lbValExterno);
            this.grpValExterno.Controls.Add(this.cmbAncho);
            this.grpValExterno.Controls.Add(this.cmbValExterno);
            this.grpValExterno.Controls.Add(this.LbHexColorTexto);
            this.grpValExterno.Controls.Add(this.lbAncho);
            this.grpValExterno.Controls.Add(this.txtHexColor);
            this.grpValExterno.Controls.Add(this.cmbHuman);
            this.grpValExterno.Controls.Add(this.LbCaracPerm);
            this.grpValExterno.Controls.Add(this.lbHuman);
            this.grpValExterno.Controls.Add(this.lblAviso);
            resources.ApplyResources(this.grpValExterno, "grpValExterno");
            this.grpValExterno.Name = "grpValExterno";
            this.grpValExterno.TabStop = false;
            // 
            // lblAviso
            // 
            resources.ApplyResources(this.lblAviso, "lblAviso");
            this.lblAviso.ForeColor = System.Drawing.Color.Red;
            this.lblAviso.Name = "lblAviso";
            // 
            // tpOpcionesZPL
            // 
            this.tpOpcionesZPL.Controls.Add(this.cmbColorBarcodeFondo);
            this.tpOpcionesZPL.Controls.Add(this.numMagnifyBarcode);
            this.tpOpcionesZPL.Controls.Add(this.lblColorBarcodeFondo);
            this.tpOpcionesZPL.Controls.Add(this.lblMagnifyBarcode);
            this.tpOpcionesZPL.Controls.Add(this.lblAltofuenteZPL);
            this.tpOpcionesZPL.Controls.Add(this.txtfontBarCode);
            this.tpOpcionesZPL.Controls.Add(this.lblMarginBorder);
            this.tpOpcionesZPL.Controls.Add(this.ckyMarginBorder);
            this.tpOpcionesZPL.Controls.Add(this.cmbFontZPL);
            this.tpOpcionesZPL.Controls.Add(this.cmbRotate);
            this.tpOpcionesZPL.Controls.Add(this.lblTipofuenteZPL);
            this.tpOpcionesZPL.Controls.Add(this.lblRotar);
            this.tpOpcionesZPL.Controls.Add(this.cmbMedidaBarCode);
            this.tpOpcionesZPL.Controls.Add(this.lbUniMedBarcode);
            resources.ApplyResources(this.tpOpcionesZPL, "tpOpcionesZPL");
            this.tpOpcionesZPL.Name = "tpOpcionesZPL";
            this.tpOpcionesZPL.UseVisualStyleBackColor = true;
            // 
            // cmbColorBarcodeFondo
            // 
            this.cmbColorBarcodeFondo.BackColor = System.Drawing.Color.Black;
            this.cmbColorBarcodeFondo.ForeColor = System.Drawing.Color.Black;
            this.cmbColorBarcodeFondo.FormattingEnabled = true;
            resources.ApplyResources(this.cmbColorBarcodeFondo, "cmbColorBarcodeFondo");
            this.cmbColorBarcodeFondo.Name = "cmbColorBarcodeFondo";
            this.cmbColorBarcodeFondo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColorBarcodeFondo_MouseDown);
            // 
            // numMagnifyBarcode
            // 
            this.numMagnifyBarcode.DecimalPlaces = 2;
            this.numMagnifyBarcode.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numMagnifyBarcode, "numMagnifyBarcode");
            this.numMagnifyBarcode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMagnifyBarcode.Name = "numMagnifyBarcode";
            this.numMagnifyBarcode.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            // 
            // lblColorBarcodeFondo
            // 
            resources.ApplyResources(this.lblColorBarcodeFondo, "lblColorBarcodeFondo");
            this.lblColorBarcodeFondo.Name = "lblColorBarcodeFondo";
            // 
            // lblMagnifyBarcode
            // 
            resources.ApplyResources(this.lblMagnifyBarcode, "lblMagnifyBarcode");
            this.lblMagnifyBarcode.Name = "lblMagnifyBarcode";
            // 
            // lblAltofuenteZPL
            // 
            resources.ApplyResources(this.lblAltofuenteZPL, "lblAltofuenteZPL");
            this.lblAltofuenteZPL.Name = "lblAltofuenteZPL";
            // 
            // txtfontBarCode
            // 
            resources.ApplyResources(this.txtfontBarCode, "txtfontBarCode");
            this.txtfontBarCode.Name = "txtfontBarCode";
            // 
            // lblMarginBorder
            // 
            resources.ApplyResources(this.lblMarginBorder, "lblMarginBorder");
            this.lblMarginBorder.Name = "lblMarginBorder";
            // 
            // ckyMarginBorder
            // 
            resources.ApplyResources(this.ckyMarginBorder, "ckyMarginBorder");
            this.ckyMarginBorder.Name = "ckyMarginBorder";
            this.ckyMarginBorder.UseVisualStyleBackColor = true;
            // 
            // cmbFontZPL
            // 
            this.cmbFontZPL.FormattingEnabled = true;
            this.cmbFontZPL.Items.AddRange(new object[] {
            resources.GetString("cmbFontZPL.Items"),
            resources.GetString("cmbFontZPL.Items1"),
            resources.GetString("cmbFontZPL.Items2"),
            resources.GetString("cmbFontZPL.Items3"),
            resources.GetString("cmbFontZPL.Items4"),
            resources.GetString("cmbFontZPL.Items5"),
            resources.GetString("cmbFontZPL.Items6"),
            resources.GetString("cmbFontZPL.Items7"),
            resources.GetString("cmbFontZPL.Items8"),
            resources.GetString("cmbFontZPL.Items9"),
            resources.GetString("cmbFontZPL.Items10"),
            resources.GetString("cmbFontZPL.Items11"),
            resources.GetString("cmbFontZPL.Items12"),
            resources.GetString("cmbFontZPL.Items13"),
            resources.GetString("cmbFontZPL.Items14"),
            resources.GetString("cmbFontZPL.Items15"),
            resources.GetString("cmbFontZPL.Items16"),
            resources.GetString("cmbFontZPL.Items17"),
            resources.GetString("cmbFontZPL.Items18")});
            resources.ApplyResources(this.cmbFontZPL, "cmbFontZPL");
            this.cmbFontZPL.Name = "cmbFontZPL";
            // 
            // cmbRotate
            // 
            this.cmbRotate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRotate.FormattingEnabled = true;
            this.cmbRotate.Items.AddRange(new object[] {
            resources.GetString("cmbRotate.Items"),
            resources.GetString("cmbRotate.Items1"),
            resources.GetString("cmbRotate.Items2"),
            resources.GetString("cmbRotate.Items3")});
            resources.ApplyResources(this.cmbRotate, "cmbRotate");
            this.cmbRotate.Name = "cmbRotate";
            // 
            // lblTipofuenteZPL
            // 
            resources.ApplyResources(this.lblTipofuenteZPL, "lblTipofuenteZPL");
            this.lblTipofuenteZPL.Name = "lblTipofuenteZPL";
            // 
            // lblRotar
            // 
            resources.ApplyResources(this.lblRotar, "lblRotar");
            this.lblRotar.Name = "lblRotar";
            // 
            // cmbMedidaBarCode
            // 
            this.cmbMedidaBarCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMedidaBarCode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMedidaBarCode, "cmbMedidaBarCode");
            this.cmbMedidaBarCode.Name = "cmbMedidaBarCode";
            this.cmbMedidaBarCode.SelectedIndexChanged += new System.EventHandler(this.cmbMedidaBarCode_SelectedIndexChanged);
            // 
            // lbUniMedBarcode
            // 
            resources.ApplyResources(this.lbUniMedBarcode, "lbUniMedBarcode");
            this.lbUniMedBarcode.Name = "lbUniMedBarcode";
            // 
            // tpOpciones
            // 
            this.tpOpciones.Controls.Add(this.grpOpcionesImpresion);
            this.tpOpciones.Controls.Add(this.grpReferencia);
            resources.ApplyResources(this.tpOpciones, "tpOpciones");
            this.tpOpciones.Name = "tpOpciones";
            this.tpOpciones.UseVisualStyleBackColor = true;
            // 
            // grpOpcionesImpresion
            // 
            this.grpOpcionesImpresion.Controls.Add(this.chkQuietZoneApply);
            this.grpOpcionesImpresion.Controls.Add(this.chkZeroRMaxi);
            this.grpOpcionesImpresion.Controls.Add(this.chkMostrarTexto2);
            resources.ApplyResources(this.grpOpcionesImpresion, "grpOpcionesImpresion");
            this.grpOpcionesImpresion.Name = "grpOpcionesImpresion";
            this.grpOpcionesImpresion.TabStop = false;
            // 
            // chkQuietZoneApply
            // 
            resources.ApplyResources(this.chkQuietZoneApply, "chkQuietZoneApply");
            this.chkQuietZoneApply.Name = "chkQuietZoneApply";
            this.chkQuietZoneApply.UseVisualStyleBackColor = true;
            // 
            // chkZeroRMaxi
            // 
            resources.ApplyResources(this.chkZeroRMaxi, "chkZeroRMaxi");
            this.chkZeroRMaxi.Name = "chkZeroRMaxi";
            this.chkZeroRMaxi.UseVisualStyleBackColor = true;
            // 
            // chkMostrarTexto2
            // 
            resources.ApplyResources(this.chkMostrarTexto2, "chkMostrarTexto2");
            this.chkMostrarTexto2.Checked = true;
            this.chkMostrarTexto2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMostrarTexto2.Name = "chkMostrarTexto2";
            this.chkMostrarTexto2.UseVisualStyleBackColor = true;
            // 
            // grpReferencia
            // 
            this.grpReferencia.Controls.Add(this.lblRefhor);
            this.grpReferencia.Controls.Add(this.txtRefhor);
            this.grpReferencia.Controls.Add(this.lblRefvert);
            this.grpReferencia.Controls.Add(this.txtRefvert);
            this.grpReferencia.Controls.Add(this.lblRelacionConRefHor);
            this.grpReferencia.Controls.Add(this.lblNroExt);
            resources.ApplyResources(this.grpReferencia, "grpReferencia");
            this.grpReferencia.Name = "grpReferencia";
            this.grpReferencia.TabStop = false;
            // 
            // lblRefhor
            // 
            resources.ApplyResources(this.lblRefhor, "lblRefhor");
            this.lblRefhor.Name = "lblRefhor";
            // 
            // txtRefhor
            // 
            resources.ApplyResources(this.txtRefhor, "txtRefhor");
            this.txtRefhor.Name = "txtRefhor";
            // 
            // lblRefvert
            // 
            resources.ApplyResources(this.lblRefvert, "lblRefvert");
            this.lblRefvert.Name = "lblRefvert";
            // 
            // txtRefvert
            // 
            resources.ApplyResources(this.txtRefvert, "txtRefvert");
            this.txtRefvert.Name = "txtRefvert";
            // 
            // lblRelacionConRefHor
            // 
            resources.ApplyResources(this.lblRelacionConRefHor, "lblRelacionConRefHor");
            this.lblRelacionConRefHor.Name = "lblRelacionConRefHor";
            // 
            // lblNroExt
            // 
            resources.ApplyResources(this.lblNroExt, "lblNroExt");
            this.lblNroExt.Name = "lblNroExt";
            // 
            // BarcodePropertyForm
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcBarCode);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodePropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BarcodePropertyForm_Load);
            this.Shown += new System.EventHandler(this.BarcodePropertyForm_Shown);
            this.tcBarCode.ResumeLayout(false);
            this.tpCodigo.ResumeLayout(false);
            this.tpCodigo.PerformLayout();
            this.grpSelVarTxt.ResumeLayout(false);
            this.grpSelVarTxt.PerformLayout();
            this.GbPropCodBarras.ResumeLayout(false);
            this.GbPropCodBarras.PerformLayout();
            this.tpPropiedades.ResumeLayout(false);
            this.tpPropiedades.PerformLayout();
            this.gbdataStringTags.ResumeLayout(false);
            this.gbdataStringTags.PerformLayout();
            this.grpParametros.ResumeLayout(false);
            this.grpParametros.PerformLayout();
            this.grpValExterno.ResumeLayout(false);
            this.grpValExterno.PerformLayout();
            this.tpOpcionesZPL.ResumeLayout(false);
            this.tpOpcionesZPL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMagnifyBarcode)).EndInit();
            this.tpOpciones.ResumeLayout(false);
            this.grpOpcionesImpresion.ResumeLayout(false);
            this.grpOpcionesImpresion.PerformLayout();
            this.grpReferencia.ResumeLayout(false);
            this.grpReferencia.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lbTipoCodigo;
        private System.Windows.Forms.ComboBox CmbTipoCodeBarr;
        private System.Windows.Forms.Label lbValExterno;
        private System.Windows.Forms.ComboBox cmbValExterno;
        private System.Windows.Forms.Label LbHexColorTexto;
        private System.Windows.Forms.TextBox txtHexColor;
        private System.Windows.Forms.Label LbCaracPerm;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbTipoCaja;
        private System.Windows.Forms.Label lblTipoCaja;
        private System.Windows.Forms.CheckBox chkMostrarTexto;
        private System.Windows.Forms.ComboBox cmbHuman;
        private System.Windows.Forms.Label lbHuman;
        private System.Windows.Forms.ComboBox cmbAncho;
        private System.Windows.Forms.Label lbAncho;
        private System.Windows.Forms.ComboBox cmbFormato;
        private System.Windows.Forms.Label lbFormato;
        private System.Windows.Forms.Button btnCambiarColorFondo;
        private System.Windows.Forms.ComboBox cmbRendRapido;
        private System.Windows.Forms.Label lbRendRapido;
        private System.Windows.Forms.TabControl tcBarCode;
        private System.Windows.Forms.TabPage tpCodigo;
        private System.Windows.Forms.ListView lstFuentes;
        private System.Windows.Forms.ColumnHeader chFuente;
        private System.Windows.Forms.ColumnHeader chValor;
        private System.Windows.Forms.GroupBox grpSelVarTxt;
        private System.Windows.Forms.TextBox cifTxt;
        private System.Windows.Forms.Button removeTextBtn;
        private System.Windows.Forms.Button addTextBtn;
        private System.Windows.Forms.Button updateTextBtn;
        private System.Windows.Forms.Button newTextBtn;
        private System.Windows.Forms.GroupBox GbPropCodBarras;
        private System.Windows.Forms.ComboBox CmbViewLogo;
        private System.Windows.Forms.Label lbViewLogo;
        private System.Windows.Forms.ComboBox cmbLogos;
        private System.Windows.Forms.Label lbLogos;
        private System.Windows.Forms.TabPage tpPropiedades;
        private System.Windows.Forms.GroupBox gbdataStringTags;
        private System.Windows.Forms.Button dataStringTagsBtn;
        private System.Windows.Forms.TextBox dataStringTagsZPL;
        private System.Windows.Forms.CheckBox recoverDataStringTagsBtn;
        private System.Windows.Forms.ComboBox cmbNroESCAPE;
        private System.Windows.Forms.Label lblNroESCAPE;
        private System.Windows.Forms.TextBox txtEscapeZPL;
        private System.Windows.Forms.Label lblEscapeZPL;
        private System.Windows.Forms.Label lbDatastringTagsZPL;
        private System.Windows.Forms.ComboBox cmbPreAssigned;
        private System.Windows.Forms.Label lbTituloPreAssigned;
        private System.Windows.Forms.GroupBox grpParametros;
        private System.Windows.Forms.Button btnParametros;
        private System.Windows.Forms.Label lblParametro1;
        private System.Windows.Forms.ComboBox cmbParametro1;
        private System.Windows.Forms.Label lblParametro2;
        private System.Windows.Forms.ComboBox cmbParametro2;
        private System.Windows.Forms.Label lblParametro3;
        private System.Windows.Forms.ComboBox cmbParametro3;
        private System.Windows.Forms.Label lblParametro4;
        private System.Windows.Forms.ComboBox cmbParametro4;
        private System.Windows.Forms.Label lblParametro5;
        private System.Windows.Forms.ComboBox cmbParametro5;
        private System.Windows.Forms.GroupBox grpValExterno;
        private System.Windows.Forms.Label lblAviso;
        private System.Windows.Forms.TabPage tpOpcionesZPL;
        private System.Windows.Forms.ComboBox cmbColorBarcodeFondo;
        private System.Windows.Forms.NumericUpDown numMagnifyBarcode;
        private System.Windows.Forms.Label lblColorBarcodeFondo;
        private System.Windows.Forms.Label lblMagnifyBarcode;
        private System.Windows.Forms.Label lblAltofuenteZPL;
        private System.Windows.Forms.TextBox txtfontBarCode;
        private System.Windows.Forms.Label lblMarginBorder;
        private System.Windows.Forms.CheckBox ckyMarginBorder;
        private System.Windows.Forms.ComboBox cmbFontZPL;
        private System.Windows.Forms.ComboBox cmbRotate;
        private System.Windows.Forms.Label lblTipofuenteZPL;
        private System.Windows.Forms.Label lblRotar;
        private System.Windows.Forms.ComboBox cmbMedidaBarCode;
        private System.Windows.Forms.Label lbUniMedBarcode;
        private System.Windows.Forms.TabPage tpOpciones;
        private System.Windows.Forms.GroupBox grpOpcionesImpresion;
        private System.Windows.Forms.CheckBox chkQuietZoneApply;
        private System.Windows.Forms.CheckBox chkZeroRMaxi;
        private System.Windows.Forms.CheckBox chkMostrarTexto2;
        private System.Windows.Forms.GroupBox grpReferencia;
        private System.Windows.Forms.Label lblRefhor;
        private System.Windows.Forms.TextBox txtRefhor;
        private System.Windows.Forms.Label lblRefvert;
        private System.Windows.Forms.TextBox txtRefvert;
        private System.Windows.Forms.Label lblRelacionConRefHor;
        private System.Windows.Forms.Label lblNroExt;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.ColorDialog colorDialog;
    }
}
