namespace MidaNia.Data.External.Translator.Pelvavel.UI
{
    public partial class ToolDataPreviewForm : System.Windows.Forms.Form
    {
        
        private System.Windows.Forms.DataGridView ToolGrid;
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.BindingSource toolsBindingSource;
        
        private System.Windows.Forms.Button OK;
        
        private System.Windows.Forms.Button Cancel;
        
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        
        private System.Windows.Forms.ToolStripMenuItem fillAllCellsToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem fillAllAsBottommostToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem fillAllAsLastSelectedToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem asFirstSelectedToolStripMenuItem;
        
        private System.Windows.Forms.ComboBox comboBoxUnits;
        
        private System.Windows.Forms.Label labelUnits;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ToolCategory;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLSYMBOL;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLHANDOFTOOL;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLWIPERSTYLE;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLTOOLLOCATION;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLMACHININGMODE;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLTHREADSTORED;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLSTYLE;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLGAUGEPOINT;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLSPINDLEDIR;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLINSERTSIZESTORED;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLTAPERPARAMDERIVED;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLANGLESTORED;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLHANDOFTHREAD;
        
        private System.Windows.Forms.DataGridViewComboBoxColumn cbLUNITS;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn toolDescriptionDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn turretIdDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn turretPositionDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn diameterDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn tipAngleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn includedAngleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn fluteLengthDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn reachDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn smallDiameterDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn undercutDistanceDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn teethDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn cornerRadiusDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn fixedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn reverseDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn angleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn edgeAngleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn endClearanceAngleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn clearanceAngleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn insertSizeDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn insertThicknessDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn cutDepthDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn threadDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn gaugeXDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn gaugeYDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn gaugeZDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn mNTIDCODEDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn mNTGROUPCODEDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn toolOffsetDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn mNTHOLDERTYPEDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn shankDepthDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn shankLengthDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn shankWidthDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn toolGraphicFileDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn insertDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn visibilityDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn throughCoolantDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn xoffsetDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn yoffsetDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn zoffsetDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn radiusOffsetDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn angleBDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn angleCDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn user1DataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn user2DataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn user3DataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn user4DataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn kitDescriptionDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn lastMaterialDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn layerDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn feedNonWiperDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn loadingAngleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn rampAngleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn roughingToolDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn finishingToolDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn toolSortPriorityDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn colourDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn specSheetDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn notesFileDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn centreCuttingDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn toolLifeDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn notesSubjectDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn standardCodeDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn notesDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn maxPlungeDepthDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn machineDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listInsertSizeStoredDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listHandOfToolDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listSymbolDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listSpindleDirDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listToolLocationDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listMachiningModeDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listToolCategoryDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listWiperStyleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listThreadStoredDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listStyleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listGaugePointDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listToolTypeMillDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listUnitsDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listToolTypeTurnDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listToolTypeHoleDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listTaperParamDerivedDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listAngleStoredDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn listHandOfThreadDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn cutDepthSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listHandOfToolSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listUnitsSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn turretIdSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn zoffsetSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn rampAngleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn teethSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn user4SpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn fluteLengthSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn yoffsetSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listGaugePointSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn angleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn user3SpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn undercutDistanceSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn widthSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn smallDiameterSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn threadSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn endClearanceAngleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listToolTypeTurnSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn shankWidthSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn insertThicknessSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn reachSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn shankLengthSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn clearanceAngleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listAngleStoredSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn loadingAngleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn edgeAngleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn reverseSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn xoffsetSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listStyleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn gaugeYSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listWiperStyleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listSymbolSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn fixedSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn tipAngleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn toolSortPrioritySpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn gaugeZSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn toolLifeSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn insertSizeSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn maxPlungeDepthSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listSpindleDirSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listToolTypeMillSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listToolTypeHoleSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listToolLocationSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn angleCSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn feedNonWiperSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn layerSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn shankDepthSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listInsertSizeStoredSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn colourSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listTaperParamDerivedSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listHandOfThreadSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn angleBSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn gaugeXSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn diameterSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listThreadStoredSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn cornerRadiusSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn listMachiningModeSpecifiedDataGridViewCheckBoxColumn;
        
        private System.Windows.Forms.DataGridViewCheckBoxColumn includedAngleSpecifiedDataGridViewCheckBoxColumn;
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolDataPreviewForm));
            this.ToolGrid = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fillAllCellsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fillAllAsBottommostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fillAllAsLastSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asFirstSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.comboBoxUnits = new System.Windows.Forms.ComboBox();
            this.labelUnits = new System.Windows.Forms.Label();
            this.toolsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ToolCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbLSYMBOL = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLHANDOFTOOL = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLWIPERSTYLE = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLTOOLLOCATION = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLMACHININGMODE = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLTHREADSTORED = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLSTYLE = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLGAUGEPOINT = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLSPINDLEDIR = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLINSERTSIZESTORED = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLTAPERPARAMDERIVED = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLANGLESTORED = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLHANDOFTHREAD = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbLUNITS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.toolDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.turretIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.turretPositionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diameterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipAngleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.includedAngleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fluteLengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reachDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smallDiameterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.undercutDistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.teethDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cornerRadiusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fixedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.reverseDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.angleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edgeAngleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endClearanceAngleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clearanceAngleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.insertSizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.insertThicknessDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cutDepthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.threadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gaugeXDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gaugeYDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gaugeZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNTIDCODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNTGROUPCODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolOffsetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNTHOLDERTYPEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shankDepthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shankLengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shankWidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolGraphicFileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.insertDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.visibilityDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.throughCoolantDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.widthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xoffsetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yoffsetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zoffsetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radiusOffsetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.angleBDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.angleCDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kitDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastMaterialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.feedNonWiperDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loadingAngleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rampAngleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roughingToolDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.finishingToolDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolSortPriorityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colourDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specSheetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notesFileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.centreCuttingDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolLifeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notesSubjectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.standardCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxPlungeDepthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.machineDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listInsertSizeStoredDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listHandOfToolDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listSymbolDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listSpindleDirDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listToolLocationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listMachiningModeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listToolCategoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listWiperStyleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listThreadStoredDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listStyleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listGaugePointDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listToolTypeMillDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listUnitsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listToolTypeTurnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listToolTypeHoleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listTaperParamDerivedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listAngleStoredDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listHandOfThreadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cutDepthSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listHandOfToolSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listUnitsSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.turretIdSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zoffsetSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.rampAngleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.teethSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.user4SpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fluteLengthSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.yoffsetSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listGaugePointSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.angleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.user3SpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.undercutDistanceSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.widthSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.smallDiameterSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.threadSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.endClearanceAngleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listToolTypeTurnSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.shankWidthSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.insertThicknessSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.reachSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.shankLengthSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clearanceAngleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listAngleStoredSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.loadingAngleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.edgeAngleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.reverseSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.xoffsetSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listStyleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gaugeYSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listWiperStyleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listSymbolSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fixedSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tipAngleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolSortPrioritySpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gaugeZSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolLifeSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.insertSizeSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.maxPlungeDepthSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listSpindleDirSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listToolTypeMillSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listToolTypeHoleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listToolLocationSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.angleCSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.feedNonWiperSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.layerSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.shankDepthSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listInsertSizeStoredSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colourSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listTaperParamDerivedSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listHandOfThreadSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.angleBSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gaugeXSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.diameterSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listThreadStoredSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cornerRadiusSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listMachiningModeSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.includedAngleSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ToolGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // m_Grid
            // 
            this.ToolGrid.AllowUserToAddRows = false;
            resources.ApplyResources(this.ToolGrid, "m_Grid");
            this.ToolGrid.AutoGenerateColumns = false;
            this.ToolGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ToolGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.ToolCategory,
                        this.toolDescriptionDataGridViewTextBoxColumn,
                        this.descriptionDataGridViewTextBoxColumn,
                        this.commentDataGridViewTextBoxColumn,
                        this.turretIdDataGridViewTextBoxColumn,
                        this.turretPositionDataGridViewTextBoxColumn,
                        this.diameterDataGridViewTextBoxColumn,
                        this.tipAngleDataGridViewTextBoxColumn,
                        this.includedAngleDataGridViewTextBoxColumn,
                        this.fluteLengthDataGridViewTextBoxColumn,
                        this.reachDataGridViewTextBoxColumn,
                        this.smallDiameterDataGridViewTextBoxColumn,
                        this.undercutDistanceDataGridViewTextBoxColumn,
                        this.teethDataGridViewTextBoxColumn,
                        this.cornerRadiusDataGridViewTextBoxColumn,
                        this.fixedDataGridViewCheckBoxColumn,
                        this.reverseDataGridViewCheckBoxColumn,
                        this.angleDataGridViewTextBoxColumn,
                        this.edgeAngleDataGridViewTextBoxColumn,
                        this.endClearanceAngleDataGridViewTextBoxColumn,
                        this.clearanceAngleDataGridViewTextBoxColumn,
                        this.insertSizeDataGridViewTextBoxColumn,
                        this.insertThicknessDataGridViewTextBoxColumn,
                        this.cutDepthDataGridViewTextBoxColumn,
                        this.threadDataGridViewTextBoxColumn,
                        this.gaugeXDataGridViewTextBoxColumn,
                        this.gaugeYDataGridViewTextBoxColumn,
                        this.gaugeZDataGridViewTextBoxColumn,
                        this.mNTIDCODEDataGridViewTextBoxColumn,
                        this.mNTGROUPCODEDataGridViewTextBoxColumn,
                        this.toolOffsetDataGridViewTextBoxColumn,
                        this.mNTHOLDERTYPEDataGridViewTextBoxColumn,
                        this.shankDepthDataGridViewTextBoxColumn,
                        this.shankLengthDataGridViewTextBoxColumn,
                        this.shankWidthDataGridViewTextBoxColumn,
                        this.toolGraphicFileDataGridViewTextBoxColumn,
                        this.insertDataGridViewTextBoxColumn,
                        this.visibilityDataGridViewCheckBoxColumn,
                        this.throughCoolantDataGridViewCheckBoxColumn,
                        this.widthDataGridViewTextBoxColumn,
                        this.xoffsetDataGridViewTextBoxColumn,
                        this.yoffsetDataGridViewTextBoxColumn,
                        this.zoffsetDataGridViewTextBoxColumn,
                        this.radiusOffsetDataGridViewTextBoxColumn,
                        this.angleBDataGridViewTextBoxColumn,
                        this.angleCDataGridViewTextBoxColumn,
                        this.user1DataGridViewTextBoxColumn,
                        this.user2DataGridViewTextBoxColumn,
                        this.user3DataGridViewTextBoxColumn,
                        this.user4DataGridViewTextBoxColumn,
                        this.kitDescriptionDataGridViewTextBoxColumn,
                        this.lastMaterialDataGridViewTextBoxColumn,
                        this.layerDataGridViewTextBoxColumn,
                        this.feedNonWiperDataGridViewTextBoxColumn,
                        this.loadingAngleDataGridViewTextBoxColumn,
                        this.rampAngleDataGridViewTextBoxColumn,
                        this.roughingToolDataGridViewCheckBoxColumn,
                        this.finishingToolDataGridViewCheckBoxColumn,
                        this.toolSortPriorityDataGridViewTextBoxColumn,
                        this.colourDataGridViewTextBoxColumn,
                        this.specSheetDataGridViewTextBoxColumn,
                        this.notesFileDataGridViewTextBoxColumn,
                        this.centreCuttingDataGridViewCheckBoxColumn,
                        this.toolLifeDataGridViewTextBoxColumn,
                        this.notesSubjectDataGridViewTextBoxColumn,
                        this.standardCodeDataGridViewTextBoxColumn,
                        this.notesDataGridViewTextBoxColumn,
                        this.maxPlungeDepthDataGridViewTextBoxColumn,
                        this.machineDataGridViewTextBoxColumn,
                        this.cutDepthSpecifiedDataGridViewCheckBoxColumn,
                        this.listInsertSizeStoredDataGridViewTextBoxColumn,
                        this.listHandOfToolDataGridViewTextBoxColumn,
                        this.listSymbolDataGridViewTextBoxColumn,
                        this.listSpindleDirDataGridViewTextBoxColumn,
                        this.listToolLocationDataGridViewTextBoxColumn,
                        this.listMachiningModeDataGridViewTextBoxColumn,
                        this.listToolCategoryDataGridViewTextBoxColumn,
                        this.listWiperStyleDataGridViewTextBoxColumn,
                        this.listThreadStoredDataGridViewTextBoxColumn,
                        this.listStyleDataGridViewTextBoxColumn,
                        this.listGaugePointDataGridViewTextBoxColumn,
                        this.listToolTypeMillDataGridViewTextBoxColumn,
                        this.listUnitsDataGridViewTextBoxColumn,
                        this.listToolTypeTurnDataGridViewTextBoxColumn,
                        this.listToolTypeHoleDataGridViewTextBoxColumn,
                        this.listTaperParamDerivedDataGridViewTextBoxColumn,
                        this.listAngleStoredDataGridViewTextBoxColumn,
                        this.listHandOfThreadDataGridViewTextBoxColumn,
                        this.cbLSYMBOL,
                        this.cbLHANDOFTOOL,
                        this.cbLWIPERSTYLE,
                        this.cbLTOOLLOCATION,
                        this.cbLMACHININGMODE,
                        this.cbLTHREADSTORED,
                        this.cbLSTYLE,
                        this.cbLGAUGEPOINT,
                        this.cbLSPINDLEDIR,
                        this.cbLINSERTSIZESTORED,
                        this.cbLTAPERPARAMDERIVED,
                        this.cbLANGLESTORED,
                        this.cbLHANDOFTHREAD,
                        this.cbLUNITS,
                        this.listHandOfToolSpecifiedDataGridViewCheckBoxColumn,
                        this.listUnitsSpecifiedDataGridViewCheckBoxColumn,
                        this.turretIdSpecifiedDataGridViewCheckBoxColumn,
                        this.zoffsetSpecifiedDataGridViewCheckBoxColumn,
                        this.rampAngleSpecifiedDataGridViewCheckBoxColumn,
                        this.teethSpecifiedDataGridViewCheckBoxColumn,
                        this.user4SpecifiedDataGridViewCheckBoxColumn,
                        this.fluteLengthSpecifiedDataGridViewCheckBoxColumn,
                        this.yoffsetSpecifiedDataGridViewCheckBoxColumn,
                        this.listGaugePointSpecifiedDataGridViewCheckBoxColumn,
                        this.angleSpecifiedDataGridViewCheckBoxColumn,
                        this.user3SpecifiedDataGridViewCheckBoxColumn,
                        this.undercutDistanceSpecifiedDataGridViewCheckBoxColumn,
                        this.widthSpecifiedDataGridViewCheckBoxColumn,
                        this.smallDiameterSpecifiedDataGridViewCheckBoxColumn,
                        this.threadSpecifiedDataGridViewCheckBoxColumn,
                        this.endClearanceAngleSpecifiedDataGridViewCheckBoxColumn,
                        this.listToolTypeTurnSpecifiedDataGridViewCheckBoxColumn,
                        this.shankWidthSpecifiedDataGridViewCheckBoxColumn,
                        this.insertThicknessSpecifiedDataGridViewCheckBoxColumn,
                        this.reachSpecifiedDataGridViewCheckBoxColumn,
                        this.shankLengthSpecifiedDataGridViewCheckBoxColumn,
                        this.clearanceAngleSpecifiedDataGridViewCheckBoxColumn,
                        this.listAngleStoredSpecifiedDataGridViewCheckBoxColumn,
                        this.loadingAngleSpecifiedDataGridViewCheckBoxColumn,
                        this.edgeAngleSpecifiedDataGridViewCheckBoxColumn,
                        this.reverseSpecifiedDataGridViewCheckBoxColumn,
                        this.xoffsetSpecifiedDataGridViewCheckBoxColumn,
                        this.listStyleSpecifiedDataGridViewCheckBoxColumn,
                        this.gaugeYSpecifiedDataGridViewCheckBoxColumn,
                        this.listWiperStyleSpecifiedDataGridViewCheckBoxColumn,
                        this.listSymbolSpecifiedDataGridViewCheckBoxColumn,
                        this.fixedSpecifiedDataGridViewCheckBoxColumn,
                        this.tipAngleSpecifiedDataGridViewCheckBoxColumn,
                        this.toolSortPrioritySpecifiedDataGridViewCheckBoxColumn,
                        this.gaugeZSpecifiedDataGridViewCheckBoxColumn,
                        this.toolLifeSpecifiedDataGridViewCheckBoxColumn,
                        this.insertSizeSpecifiedDataGridViewCheckBoxColumn,
                        this.maxPlungeDepthSpecifiedDataGridViewCheckBoxColumn,
                        this.listSpindleDirSpecifiedDataGridViewCheckBoxColumn,
                        this.listToolTypeMillSpecifiedDataGridViewCheckBoxColumn,
                        this.listToolTypeHoleSpecifiedDataGridViewCheckBoxColumn,
                        this.listToolLocationSpecifiedDataGridViewCheckBoxColumn,
                        this.angleCSpecifiedDataGridViewCheckBoxColumn,
                        this.feedNonWiperSpecifiedDataGridViewCheckBoxColumn,
                        this.layerSpecifiedDataGridViewCheckBoxColumn,
                        this.shankDepthSpecifiedDataGridViewCheckBoxColumn,
                        this.listInsertSizeStoredSpecifiedDataGridViewCheckBoxColumn,
                        this.colourSpecifiedDataGridViewCheckBoxColumn,
                        this.listTaperParamDerivedSpecifiedDataGridViewCheckBoxColumn,
                        this.listHandOfThreadSpecifiedDataGridViewCheckBoxColumn,
                        this.angleBSpecifiedDataGridViewCheckBoxColumn,
                        this.gaugeXSpecifiedDataGridViewCheckBoxColumn,
                        this.diameterSpecifiedDataGridViewCheckBoxColumn,
                        this.listThreadStoredSpecifiedDataGridViewCheckBoxColumn,
                        this.cornerRadiusSpecifiedDataGridViewCheckBoxColumn,
                        this.listMachiningModeSpecifiedDataGridViewCheckBoxColumn,
                        this.includedAngleSpecifiedDataGridViewCheckBoxColumn});
            this.ToolGrid.ContextMenuStrip = this.contextMenuStrip1;
            this.ToolGrid.DataSource = this.toolsBindingSource;
            this.ToolGrid.Name = "m_Grid";
            this.ToolGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.m_Grid_CellParsing);
            this.ToolGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ToolGrid_DataError);
            this.ToolGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ToolGrid_KeyUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.fillAllCellsToolStripMenuItem,
                        this.fillAllAsBottommostToolStripMenuItem,
                        this.fillAllAsLastSelectedToolStripMenuItem,
                        this.asFirstSelectedToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // fillAllCellsToolStripMenuItem
            // 
            resources.ApplyResources(this.fillAllCellsToolStripMenuItem, "fillAllCellsToolStripMenuItem");
            this.fillAllCellsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fillAllCellsToolStripMenuItem.Name = "fillAllCellsToolStripMenuItem";
            this.fillAllCellsToolStripMenuItem.Click += new System.EventHandler(this.fillAllCellsToolStripMenuItem_Click);
            // 
            // fillAllAsBottommostToolStripMenuItem
            // 
            this.fillAllAsBottommostToolStripMenuItem.Name = "fillAllAsBottommostToolStripMenuItem";
            resources.ApplyResources(this.fillAllAsBottommostToolStripMenuItem, "fillAllAsBottommostToolStripMenuItem");
            this.fillAllAsBottommostToolStripMenuItem.Click += new System.EventHandler(this.fillAllAsBottommostToolStripMenuItem_Click);
            // 
            // fillAllAsLastSelectedToolStripMenuItem
            // 
            this.fillAllAsLastSelectedToolStripMenuItem.Name = "fillAllAsLastSelectedToolStripMenuItem";
            resources.ApplyResources(this.fillAllAsLastSelectedToolStripMenuItem, "fillAllAsLastSelectedToolStripMenuItem");
            this.fillAllAsLastSelectedToolStripMenuItem.Click += new System.EventHandler(this.fillAllAsLastSelectedToolStripMenuItem_Click);
            // 
            // asFirstSelectedToolStripMenuItem
            // 
            this.asFirstSelectedToolStripMenuItem.Name = "asFirstSelectedToolStripMenuItem";
            resources.ApplyResources(this.asFirstSelectedToolStripMenuItem, "asFirstSelectedToolStripMenuItem");
            this.asFirstSelectedToolStripMenuItem.Click += new System.EventHandler(this.asFirstSelectedToolStripMenuItem_Click);
            // 
            // OK
            // 
            resources.ApplyResources(this.OK, "OK");
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Name = "OK";
            this.OK.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // comboBoxUnits
            // 
            resources.ApplyResources(this.comboBoxUnits, "comboBoxUnits");
            this.comboBoxUnits.FormattingEnabled = true;
            this.comboBoxUnits.Name = "comboBoxUnits";
            this.comboBoxUnits.Leave += new System.EventHandler(this.comboBoxUnits_Leave);
            // 
            // labelUnits
            // 
            resources.ApplyResources(this.labelUnits, "labelUnits");
            this.labelUnits.Name = "labelUnits";
            // 
            // toolsBindingSource
            // 
            this.toolsBindingSource.DataSource = typeof(MidaNia.Data.External.Xml.Tools);
            // 
            // ToolCategory
            // 
            resources.ApplyResources(this.ToolCategory, "ToolCategory");
            this.ToolCategory.Name = "ToolCategory";
            this.ToolCategory.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ToolCategory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cbLSYMBOL
            // 
            resources.ApplyResources(this.cbLSYMBOL, "cbLSYMBOL");
            this.cbLSYMBOL.Name = "cbLSYMBOL";
            // 
            // cbLHANDOFTOOL
            // 
            resources.ApplyResources(this.cbLHANDOFTOOL, "cbLHANDOFTOOL");
            this.cbLHANDOFTOOL.Name = "cbLHANDOFTOOL";
            // 
            // cbLWIPERSTYLE
            // 
            resources.ApplyResources(this.cbLWIPERSTYLE, "cbLWIPERSTYLE");
            this.cbLWIPERSTYLE.Name = "cbLWIPERSTYLE";
            // 
            // cbLTOOLLOCATION
            // 
            resources.ApplyResources(this.cbLTOOLLOCATION, "cbLTOOLLOCATION");
            this.cbLTOOLLOCATION.Name = "cbLTOOLLOCATION";
            // 
            // cbLMACHININGMODE
            // 
            resources.ApplyResources(this.cbLMACHININGMODE, "cbLMACHININGMODE");
            this.cbLMACHININGMODE.Name = "cbLMACHININGMODE";
            this.cbLMACHININGMODE.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cbLTHREADSTORED
            // 
            resources.ApplyResources(this.cbLTHREADSTORED, "cbLTHREADSTORED");
            this.cbLTHREADSTORED.Name = "cbLTHREADSTORED";
            // 
            // cbLSTYLE
            // 
            resources.ApplyResources(this.cbLSTYLE, "cbLSTYLE");
            this.cbLSTYLE.Name = "cbLSTYLE";
            // 
            // cbLGAUGEPOINT
            // 
            resources.ApplyResources(this.cbLGAUGEPOINT, "cbLGAUGEPOINT");
            this.cbLGAUGEPOINT.Name = "cbLGAUGEPOINT";
            // 
            // cbLSPINDLEDIR
            // 
            resources.ApplyResources(this.cbLSPINDLEDIR, "cbLSPINDLEDIR");
            this.cbLSPINDLEDIR.Name = "cbLSPINDLEDIR";
            // 
            // cbLINSERTSIZESTORED
            // 
            resources.ApplyResources(this.cbLINSERTSIZESTORED, "cbLINSERTSIZESTORED");
            this.cbLINSERTSIZESTORED.Name = "cbLINSERTSIZESTORED";
            this.cbLINSERTSIZESTORED.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cbLTAPERPARAMDERIVED
            // 
            resources.ApplyResources(this.cbLTAPERPARAMDERIVED, "cbLTAPERPARAMDERIVED");
            this.cbLTAPERPARAMDERIVED.Name = "cbLTAPERPARAMDERIVED";
            // 
            // cbLANGLESTORED
            // 
            resources.ApplyResources(this.cbLANGLESTORED, "cbLANGLESTORED");
            this.cbLANGLESTORED.Name = "cbLANGLESTORED";
            // 
            // cbLHANDOFTHREAD
            // 
            resources.ApplyResources(this.cbLHANDOFTHREAD, "cbLHANDOFTHREAD");
            this.cbLHANDOFTHREAD.Name = "cbLHANDOFTHREAD";
            // 
            // cbLUNITS
            // 
            resources.ApplyResources(this.cbLUNITS, "cbLUNITS");
            this.cbLUNITS.Name = "cbLUNITS";
            // 
            // toolDescriptionDataGridViewTextBoxColumn
            // 
            this.toolDescriptionDataGridViewTextBoxColumn.DataPropertyName = "ToolDescription";
            resources.ApplyResources(this.toolDescriptionDataGridViewTextBoxColumn, "toolDescriptionDataGridViewTextBoxColumn");
            this.toolDescriptionDataGridViewTextBoxColumn.Name = "toolDescriptionDataGridViewTextBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // commentDataGridViewTextBoxColumn
            // 
            this.commentDataGridViewTextBoxColumn.DataPropertyName = "Comment";
            resources.ApplyResources(this.commentDataGridViewTextBoxColumn, "commentDataGridViewTextBoxColumn");
            this.commentDataGridViewTextBoxColumn.Name = "commentDataGridViewTextBoxColumn";
            // 
            // turretIdDataGridViewTextBoxColumn
            // 
            this.turretIdDataGridViewTextBoxColumn.DataPropertyName = "TurretId";
            resources.ApplyResources(this.turretIdDataGridViewTextBoxColumn, "turretIdDataGridViewTextBoxColumn");
            this.turretIdDataGridViewTextBoxColumn.Name = "turretIdDataGridViewTextBoxColumn";
            // 
            // turretPositionDataGridViewTextBoxColumn
            // 
            this.turretPositionDataGridViewTextBoxColumn.DataPropertyName = "TurretPosition";
            resources.ApplyResources(this.turretPositionDataGridViewTextBoxColumn, "turretPositionDataGridViewTextBoxColumn");
            this.turretPositionDataGridViewTextBoxColumn.Name = "turretPositionDataGridViewTextBoxColumn";
            // 
            // diameterDataGridViewTextBoxColumn
            // 
            this.diameterDataGridViewTextBoxColumn.DataPropertyName = "Diameter";
            resources.ApplyResources(this.diameterDataGridViewTextBoxColumn, "diameterDataGridViewTextBoxColumn");
            this.diameterDataGridViewTextBoxColumn.Name = "diameterDataGridViewTextBoxColumn";
            // 
            // tipAngleDataGridViewTextBoxColumn
            // 
            this.tipAngleDataGridViewTextBoxColumn.DataPropertyName = "TipAngle";
            resources.ApplyResources(this.tipAngleDataGridViewTextBoxColumn, "tipAngleDataGridViewTextBoxColumn");
            this.tipAngleDataGridViewTextBoxColumn.Name = "tipAngleDataGridViewTextBoxColumn";
            // 
            // includedAngleDataGridViewTextBoxColumn
            // 
            this.includedAngleDataGridViewTextBoxColumn.DataPropertyName = "IncludedAngle";
            resources.ApplyResources(this.includedAngleDataGridViewTextBoxColumn, "includedAngleDataGridViewTextBoxColumn");
            this.includedAngleDataGridViewTextBoxColumn.Name = "includedAngleDataGridViewTextBoxColumn";
            // 
            // fluteLengthDataGridViewTextBoxColumn
            // 
            this.fluteLengthDataGridViewTextBoxColumn.DataPropertyName = "FluteLength";
            resources.ApplyResources(this.fluteLengthDataGridViewTextBoxColumn, "fluteLengthDataGridViewTextBoxColumn");
            this.fluteLengthDataGridViewTextBoxColumn.Name = "fluteLengthDataGridViewTextBoxColumn";
            // 
            // reachDataGridViewTextBoxColumn
            // 
            this.reachDataGridViewTextBoxColumn.DataPropertyName = "Reach";
            resources.ApplyResources(this.reachDataGridViewTextBoxColumn, "reachDataGridViewTextBoxColumn");
            this.reachDataGridViewTextBoxColumn.Name = "reachDataGridViewTextBoxColumn";
            // 
            // smallDiameterDataGridViewTextBoxColumn
            // 
            this.smallDiameterDataGridViewTextBoxColumn.DataPropertyName = "SmallDiameter";
            resources.ApplyResources(this.smallDiameterDataGridViewTextBoxColumn, "smallDiameterDataGridViewTextBoxColumn");
            this.smallDiameterDataGridViewTextBoxColumn.Name = "smallDiameterDataGridViewTextBoxColumn";
            // 
            // undercutDistanceDataGridViewTextBoxColumn
            // 
            this.undercutDistanceDataGridViewTextBoxColumn.DataPropertyName = "UndercutDistance";
            resources.ApplyResources(this.undercutDistanceDataGridViewTextBoxColumn, "undercutDistanceDataGridViewTextBoxColumn");
            this.undercutDistanceDataGridViewTextBoxColumn.Name = "undercutDistanceDataGridViewTextBoxColumn";
            // 
            // teethDataGridViewTextBoxColumn
            // 
            this.teethDataGridViewTextBoxColumn.DataPropertyName = "Teeth";
            resources.ApplyResources(this.teethDataGridViewTextBoxColumn, "teethDataGridViewTextBoxColumn");
            this.teethDataGridViewTextBoxColumn.Name = "teethDataGridViewTextBoxColumn";
            // 
            // cornerRadiusDataGridViewTextBoxColumn
            // 
            this.cornerRadiusDataGridViewTextBoxColumn.DataPropertyName = "CornerRadius";
            resources.ApplyResources(this.cornerRadiusDataGridViewTextBoxColumn, "cornerRadiusDataGridViewTextBoxColumn");
            this.cornerRadiusDataGridViewTextBoxColumn.Name = "cornerRadiusDataGridViewTextBoxColumn";
            // 
            // fixedDataGridViewCheckBoxColumn
            // 
            this.fixedDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.fixedDataGridViewCheckBoxColumn.DataPropertyName = "Fixed";
            resources.ApplyResources(this.fixedDataGridViewCheckBoxColumn, "fixedDataGridViewCheckBoxColumn");
            this.fixedDataGridViewCheckBoxColumn.Name = "fixedDataGridViewCheckBoxColumn";
            // 
            // reverseDataGridViewCheckBoxColumn
            // 
            this.reverseDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.reverseDataGridViewCheckBoxColumn.DataPropertyName = "Reverse";
            resources.ApplyResources(this.reverseDataGridViewCheckBoxColumn, "reverseDataGridViewCheckBoxColumn");
            this.reverseDataGridViewCheckBoxColumn.Name = "reverseDataGridViewCheckBoxColumn";
            // 
            // angleDataGridViewTextBoxColumn
            // 
            this.angleDataGridViewTextBoxColumn.DataPropertyName = "Angle";
            resources.ApplyResources(this.angleDataGridViewTextBoxColumn, "angleDataGridViewTextBoxColumn");
            this.angleDataGridViewTextBoxColumn.Name = "angleDataGridViewTextBoxColumn";
            // 
            // edgeAngleDataGridViewTextBoxColumn
            // 
            this.edgeAngleDataGridViewTextBoxColumn.DataPropertyName = "EdgeAngle";
            resources.ApplyResources(this.edgeAngleDataGridViewTextBoxColumn, "edgeAngleDataGridViewTextBoxColumn");
            this.edgeAngleDataGridViewTextBoxColumn.Name = "edgeAngleDataGridViewTextBoxColumn";
            // 
            // endClearanceAngleDataGridViewTextBoxColumn
            // 
            this.endClearanceAngleDataGridViewTextBoxColumn.DataPropertyName = "EndClearanceAngle";
            resources.ApplyResources(this.endClearanceAngleDataGridViewTextBoxColumn, "endClearanceAngleDataGridViewTextBoxColumn");
            this.endClearanceAngleDataGridViewTextBoxColumn.Name = "endClearanceAngleDataGridViewTextBoxColumn";
            // 
            // clearanceAngleDataGridViewTextBoxColumn
            // 
            this.clearanceAngleDataGridViewTextBoxColumn.DataPropertyName = "ClearanceAngle";
            resources.ApplyResources(this.clearanceAngleDataGridViewTextBoxColumn, "clearanceAngleDataGridViewTextBoxColumn");
            this.clearanceAngleDataGridViewTextBoxColumn.Name = "clearanceAngleDataGridViewTextBoxColumn";
            // 
            // insertSizeDataGridViewTextBoxColumn
            // 
            this.insertSizeDataGridViewTextBoxColumn.DataPropertyName = "InsertSize";
            resources.ApplyResources(this.insertSizeDataGridViewTextBoxColumn, "insertSizeDataGridViewTextBoxColumn");
            this.insertSizeDataGridViewTextBoxColumn.Name = "insertSizeDataGridViewTextBoxColumn";
            // 
            // insertThicknessDataGridViewTextBoxColumn
            // 
            this.insertThicknessDataGridViewTextBoxColumn.DataPropertyName = "InsertThickness";
            resources.ApplyResources(this.insertThicknessDataGridViewTextBoxColumn, "insertThicknessDataGridViewTextBoxColumn");
            this.insertThicknessDataGridViewTextBoxColumn.Name = "insertThicknessDataGridViewTextBoxColumn";
            // 
            // cutDepthDataGridViewTextBoxColumn
            // 
            this.cutDepthDataGridViewTextBoxColumn.DataPropertyName = "CutDepth";
            resources.ApplyResources(this.cutDepthDataGridViewTextBoxColumn, "cutDepthDataGridViewTextBoxColumn");
            this.cutDepthDataGridViewTextBoxColumn.Name = "cutDepthDataGridViewTextBoxColumn";
            // 
            // threadDataGridViewTextBoxColumn
            // 
            this.threadDataGridViewTextBoxColumn.DataPropertyName = "Thread";
            resources.ApplyResources(this.threadDataGridViewTextBoxColumn, "threadDataGridViewTextBoxColumn");
            this.threadDataGridViewTextBoxColumn.Name = "threadDataGridViewTextBoxColumn";
            // 
            // gaugeXDataGridViewTextBoxColumn
            // 
            this.gaugeXDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.gaugeXDataGridViewTextBoxColumn.DataPropertyName = "GaugeX";
            resources.ApplyResources(this.gaugeXDataGridViewTextBoxColumn, "gaugeXDataGridViewTextBoxColumn");
            this.gaugeXDataGridViewTextBoxColumn.Name = "gaugeXDataGridViewTextBoxColumn";
            // 
            // gaugeYDataGridViewTextBoxColumn
            // 
            this.gaugeYDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.gaugeYDataGridViewTextBoxColumn.DataPropertyName = "GaugeY";
            resources.ApplyResources(this.gaugeYDataGridViewTextBoxColumn, "gaugeYDataGridViewTextBoxColumn");
            this.gaugeYDataGridViewTextBoxColumn.Name = "gaugeYDataGridViewTextBoxColumn";
            // 
            // gaugeZDataGridViewTextBoxColumn
            // 
            this.gaugeZDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.gaugeZDataGridViewTextBoxColumn.DataPropertyName = "GaugeZ";
            resources.ApplyResources(this.gaugeZDataGridViewTextBoxColumn, "gaugeZDataGridViewTextBoxColumn");
            this.gaugeZDataGridViewTextBoxColumn.Name = "gaugeZDataGridViewTextBoxColumn";
            // 
            // mNTIDCODEDataGridViewTextBoxColumn
            // 
            this.mNTIDCODEDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.mNTIDCODEDataGridViewTextBoxColumn.DataPropertyName = "MNT_ID_CODE";
            resources.ApplyResources(this.mNTIDCODEDataGridViewTextBoxColumn, "mNTIDCODEDataGridViewTextBoxColumn");
            this.mNTIDCODEDataGridViewTextBoxColumn.Name = "mNTIDCODEDataGridViewTextBoxColumn";
            // 
            // mNTGROUPCODEDataGridViewTextBoxColumn
            // 
            this.mNTGROUPCODEDataGridViewTextBoxColumn.DataPropertyName = "MNT_GROUP_CODE";
            resources.ApplyResources(this.mNTGROUPCODEDataGridViewTextBoxColumn, "mNTGROUPCODEDataGridViewTextBoxColumn");
            this.mNTGROUPCODEDataGridViewTextBoxColumn.Name = "mNTGROUPCODEDataGridViewTextBoxColumn";
            // 
            // toolOffsetDataGridViewTextBoxColumn
            // 
            this.toolOffsetDataGridViewTextBoxColumn.DataPropertyName = "ToolOffset";
            resources.ApplyResources(this.toolOffsetDataGridViewTextBoxColumn, "toolOffsetDataGridViewTextBoxColumn");
            this.toolOffsetDataGridViewTextBoxColumn.Name = "toolOffsetDataGridViewTextBoxColumn";
            // 
            // mNTHOLDERTYPEDataGridViewTextBoxColumn
            // 
            this.mNTHOLDERTYPEDataGridViewTextBoxColumn.DataPropertyName = "MNT_HOLDER_TYPE";
            resources.ApplyResources(this.mNTHOLDERTYPEDataGridViewTextBoxColumn, "mNTHOLDERTYPEDataGridViewTextBoxColumn");
            this.mNTHOLDERTYPEDataGridViewTextBoxColumn.Name = "mNTHOLDERTYPEDataGridViewTextBoxColumn";
            // 
            // shankDepthDataGridViewTextBoxColumn
            // 
            this.shankDepthDataGridViewTextBoxColumn.DataPropertyName = "ShankDepth";
            resources.ApplyResources(this.shankDepthDataGridViewTextBoxColumn, "shankDepthDataGridViewTextBoxColumn");
            this.shankDepthDataGridViewTextBoxColumn.Name = "shankDepthDataGridViewTextBoxColumn";
            // 
            // shankLengthDataGridViewTextBoxColumn
            // 
            this.shankLengthDataGridViewTextBoxColumn.DataPropertyName = "ShankLength";
            resources.ApplyResources(this.shankLengthDataGridViewTextBoxColumn, "shankLengthDataGridViewTextBoxColumn");
            this.shankLengthDataGridViewTextBoxColumn.Name = "shankLengthDataGridViewTextBoxColumn";
            // 
            // shankWidthDataGridViewTextBoxColumn
            // 
            this.shankWidthDataGridViewTextBoxColumn.DataPropertyName = "ShankWidth";
            resources.ApplyResources(this.shankWidthDataGridViewTextBoxColumn, "shankWidthDataGridViewTextBoxColumn");
            this.shankWidthDataGridViewTextBoxColumn.Name = "shankWidthDataGridViewTextBoxColumn";
            // 
            // toolGraphicFileDataGridViewTextBoxColumn
            // 
            this.toolGraphicFileDataGridViewTextBoxColumn.DataPropertyName = "ToolGraphicFile";
            resources.ApplyResources(this.toolGraphicFileDataGridViewTextBoxColumn, "toolGraphicFileDataGridViewTextBoxColumn");
            this.toolGraphicFileDataGridViewTextBoxColumn.Name = "toolGraphicFileDataGridViewTextBoxColumn";
            // 
            // insertDataGridViewTextBoxColumn
            // 
            this.insertDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.insertDataGridViewTextBoxColumn.DataPropertyName = "Insert";
            resources.ApplyResources(this.insertDataGridViewTextBoxColumn, "insertDataGridViewTextBoxColumn");
            this.insertDataGridViewTextBoxColumn.Name = "insertDataGridViewTextBoxColumn";
            // 
            // visibilityDataGridViewCheckBoxColumn
            // 
            this.visibilityDataGridViewCheckBoxColumn.DataPropertyName = "Visibility";
            resources.ApplyResources(this.visibilityDataGridViewCheckBoxColumn, "visibilityDataGridViewCheckBoxColumn");
            this.visibilityDataGridViewCheckBoxColumn.Name = "visibilityDataGridViewCheckBoxColumn";
            // 
            // throughCoolantDataGridViewCheckBoxColumn
            // 
            this.throughCoolantDataGridViewCheckBoxColumn.DataPropertyName = "ThroughCoolant";
            resources.ApplyResources(this.throughCoolantDataGridViewCheckBoxColumn, "throughCoolantDataGridViewCheckBoxColumn");
            this.throughCoolantDataGridViewCheckBoxColumn.Name = "throughCoolantDataGridViewCheckBoxColumn";
            // 
            // widthDataGridViewTextBoxColumn
            // 
            this.widthDataGridViewTextBoxColumn.DataPropertyName = "Width";
            resources.ApplyResources(this.widthDataGridViewTextBoxColumn, "widthDataGridViewTextBoxColumn");
            this.widthDataGridViewTextBoxColumn.Name = "widthDataGridViewTextBoxColumn";
            // 
            // xoffsetDataGridViewTextBoxColumn
            // 
            this.xoffsetDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.xoffsetDataGridViewTextBoxColumn.DataPropertyName = "Xoffset";
            resources.ApplyResources(this.xoffsetDataGridViewTextBoxColumn, "xoffsetDataGridViewTextBoxColumn");
            this.xoffsetDataGridViewTextBoxColumn.Name = "xoffsetDataGridViewTextBoxColumn";
            // 
            // yoffsetDataGridViewTextBoxColumn
            // 
            this.yoffsetDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.yoffsetDataGridViewTextBoxColumn.DataPropertyName = "Yoffset";
            resources.ApplyResources(this.yoffsetDataGridViewTextBoxColumn, "yoffsetDataGridViewTextBoxColumn");
            this.yoffsetDataGridViewTextBoxColumn.Name = "yoffsetDataGridViewTextBoxColumn";
            // 
            // zoffsetDataGridViewTextBoxColumn
            // 
            this.zoffsetDataGridViewTextBoxColumn.DataPropertyName = "Zoffset";
            resources.ApplyResources(this.zoffsetDataGridViewTextBoxColumn, "zoffsetDataGridViewTextBoxColumn");
            this.zoffsetDataGridViewTextBoxColumn.Name = "zoffsetDataGridViewTextBoxColumn";
            // 
            // radiusOffsetDataGridViewTextBoxColumn
            // 
            this.radiusOffsetDataGridViewTextBoxColumn.DataPropertyName = "RadiusOffset";
            resources.ApplyResources(this.radiusOffsetDataGridViewTextBoxColumn, "radiusOffsetDataGridViewTextBoxColumn");
            this.radiusOffsetDataGridViewTextBoxColumn.Name = "radiusOffsetDataGridViewTextBoxColumn";
            // 
            // angleBDataGridViewTextBoxColumn
            // 
            this.angleBDataGridViewTextBoxColumn.DataPropertyName = "AngleB";
            resources.ApplyResources(this.angleBDataGridViewTextBoxColumn, "angleBDataGridViewTextBoxColumn");
            this.angleBDataGridViewTextBoxColumn.Name = "angleBDataGridViewTextBoxColumn";
            // 
            // angleCDataGridViewTextBoxColumn
            // 
            this.angleCDataGridViewTextBoxColumn.DataPropertyName = "AngleC";
            resources.ApplyResources(this.angleCDataGridViewTextBoxColumn, "angleCDataGridViewTextBoxColumn");
            this.angleCDataGridViewTextBoxColumn.Name = "angleCDataGridViewTextBoxColumn";
            // 
            // user1DataGridViewTextBoxColumn
            // 
            this.user1DataGridViewTextBoxColumn.DataPropertyName = "User1";
            resources.ApplyResources(this.user1DataGridViewTextBoxColumn, "user1DataGridViewTextBoxColumn");
            this.user1DataGridViewTextBoxColumn.Name = "user1DataGridViewTextBoxColumn";
            // 
            // user2DataGridViewTextBoxColumn
            // 
            this.user2DataGridViewTextBoxColumn.DataPropertyName = "User2";
            resources.ApplyResources(this.user2DataGridViewTextBoxColumn, "user2DataGridViewTextBoxColumn");
            this.user2DataGridViewTextBoxColumn.Name = "user2DataGridViewTextBoxColumn";
            // 
            // user3DataGridViewTextBoxColumn
            // 
            this.user3DataGridViewTextBoxColumn.DataPropertyName = "User3";
            resources.ApplyResources(this.user3DataGridViewTextBoxColumn, "user3DataGridViewTextBoxColumn");
            this.user3DataGridViewTextBoxColumn.Name = "user3DataGridViewTextBoxColumn";
            // 
            // user4DataGridViewTextBoxColumn
            // 
            this.user4DataGridViewTextBoxColumn.DataPropertyName = "User4";
            resources.ApplyResources(this.user4DataGridViewTextBoxColumn, "user4DataGridViewTextBoxColumn");
            this.user4DataGridViewTextBoxColumn.Name = "user4DataGridViewTextBoxColumn";
            // 
            // kitDescriptionDataGridViewTextBoxColumn
            // 
            this.kitDescriptionDataGridViewTextBoxColumn.DataPropertyName = "KitDescription";
            resources.ApplyResources(this.kitDescriptionDataGridViewTextBoxColumn, "kitDescriptionDataGridViewTextBoxColumn");
            this.kitDescriptionDataGridViewTextBoxColumn.Name = "kitDescriptionDataGridViewTextBoxColumn";
            // 
            // lastMaterialDataGridViewTextBoxColumn
            // 
            this.lastMaterialDataGridViewTextBoxColumn.DataPropertyName = "LastMaterial";
            resources.ApplyResources(this.lastMaterialDataGridViewTextBoxColumn, "lastMaterialDataGridViewTextBoxColumn");
            this.lastMaterialDataGridViewTextBoxColumn.Name = "lastMaterialDataGridViewTextBoxColumn";
            // 
            // layerDataGridViewTextBoxColumn
            // 
            this.layerDataGridViewTextBoxColumn.DataPropertyName = "Layer";
            resources.ApplyResources(this.layerDataGridViewTextBoxColumn, "layerDataGridViewTextBoxColumn");
            this.layerDataGridViewTextBoxColumn.Name = "layerDataGridViewTextBoxColumn";
            // 
            // feedNonWiperDataGridViewTextBoxColumn
            // 
            this.feedNonWiperDataGridViewTextBoxColumn.DataPropertyName = "FeedNonWiper";
            resources.ApplyResources(this.feedNonWiperDataGridViewTextBoxColumn, "feedNonWiperDataGridViewTextBoxColumn");
            this.feedNonWiperDataGridViewTextBoxColumn.Name = "feedNonWiperDataGridViewTextBoxColumn";
            // 
            // loadingAngleDataGridViewTextBoxColumn
            // 
            this.loadingAngleDataGridViewTextBoxColumn.DataPropertyName = "LoadingAngle";
            resources.ApplyResources(this.loadingAngleDataGridViewTextBoxColumn, "loadingAngleDataGridViewTextBoxColumn");
            this.loadingAngleDataGridViewTextBoxColumn.Name = "loadingAngleDataGridViewTextBoxColumn";
            // 
            // rampAngleDataGridViewTextBoxColumn
            // 
            this.rampAngleDataGridViewTextBoxColumn.DataPropertyName = "RampAngle";
            resources.ApplyResources(this.rampAngleDataGridViewTextBoxColumn, "rampAngleDataGridViewTextBoxColumn");
            this.rampAngleDataGridViewTextBoxColumn.Name = "rampAngleDataGridViewTextBoxColumn";
            // 
            // roughingToolDataGridViewCheckBoxColumn
            // 
            this.roughingToolDataGridViewCheckBoxColumn.DataPropertyName = "RoughingTool";
            resources.ApplyResources(this.roughingToolDataGridViewCheckBoxColumn, "roughingToolDataGridViewCheckBoxColumn");
            this.roughingToolDataGridViewCheckBoxColumn.Name = "roughingToolDataGridViewCheckBoxColumn";
            // 
            // finishingToolDataGridViewCheckBoxColumn
            // 
            this.finishingToolDataGridViewCheckBoxColumn.DataPropertyName = "FinishingTool";
            resources.ApplyResources(this.finishingToolDataGridViewCheckBoxColumn, "finishingToolDataGridViewCheckBoxColumn");
            this.finishingToolDataGridViewCheckBoxColumn.Name = "finishingToolDataGridViewCheckBoxColumn";
            // 
            // toolSortPriorityDataGridViewTextBoxColumn
            // 
            this.toolSortPriorityDataGridViewTextBoxColumn.DataPropertyName = "ToolSortPriority";
            resources.ApplyResources(this.toolSortPriorityDataGridViewTextBoxColumn, "toolSortPriorityDataGridViewTextBoxColumn");
            this.toolSortPriorityDataGridViewTextBoxColumn.Name = "toolSortPriorityDataGridViewTextBoxColumn";
            // 
            // colourDataGridViewTextBoxColumn
            // 
            this.colourDataGridViewTextBoxColumn.DataPropertyName = "Colour";
            resources.ApplyResources(this.colourDataGridViewTextBoxColumn, "colourDataGridViewTextBoxColumn");
            this.colourDataGridViewTextBoxColumn.Name = "colourDataGridViewTextBoxColumn";
            // 
            // specSheetDataGridViewTextBoxColumn
            // 
            this.specSheetDataGridViewTextBoxColumn.DataPropertyName = "SpecSheet";
            resources.ApplyResources(this.specSheetDataGridViewTextBoxColumn, "specSheetDataGridViewTextBoxColumn");
            this.specSheetDataGridViewTextBoxColumn.Name = "specSheetDataGridViewTextBoxColumn";
            // 
            // notesFileDataGridViewTextBoxColumn
            // 
            this.notesFileDataGridViewTextBoxColumn.DataPropertyName = "NotesFile";
            resources.ApplyResources(this.notesFileDataGridViewTextBoxColumn, "notesFileDataGridViewTextBoxColumn");
            this.notesFileDataGridViewTextBoxColumn.Name = "notesFileDataGridViewTextBoxColumn";
            // 
            // centreCuttingDataGridViewCheckBoxColumn
            // 
            this.centreCuttingDataGridViewCheckBoxColumn.DataPropertyName = "CentreCutting";
            resources.ApplyResources(this.centreCuttingDataGridViewCheckBoxColumn, "centreCuttingDataGridViewCheckBoxColumn");
            this.centreCuttingDataGridViewCheckBoxColumn.Name = "centreCuttingDataGridViewCheckBoxColumn";
            // 
            // toolLifeDataGridViewTextBoxColumn
            // 
            this.toolLifeDataGridViewTextBoxColumn.DataPropertyName = "ToolLife";
            resources.ApplyResources(this.toolLifeDataGridViewTextBoxColumn, "toolLifeDataGridViewTextBoxColumn");
            this.toolLifeDataGridViewTextBoxColumn.Name = "toolLifeDataGridViewTextBoxColumn";
            // 
            // notesSubjectDataGridViewTextBoxColumn
            // 
            this.notesSubjectDataGridViewTextBoxColumn.DataPropertyName = "NotesSubject";
            resources.ApplyResources(this.notesSubjectDataGridViewTextBoxColumn, "notesSubjectDataGridViewTextBoxColumn");
            this.notesSubjectDataGridViewTextBoxColumn.Name = "notesSubjectDataGridViewTextBoxColumn";
            // 
            // standardCodeDataGridViewTextBoxColumn
            // 
            this.standardCodeDataGridViewTextBoxColumn.DataPropertyName = "StandardCode";
            resources.ApplyResources(this.standardCodeDataGridViewTextBoxColumn, "standardCodeDataGridViewTextBoxColumn");
            this.standardCodeDataGridViewTextBoxColumn.Name = "standardCodeDataGridViewTextBoxColumn";
            // 
            // notesDataGridViewTextBoxColumn
            // 
            this.notesDataGridViewTextBoxColumn.DataPropertyName = "Notes";
            resources.ApplyResources(this.notesDataGridViewTextBoxColumn, "notesDataGridViewTextBoxColumn");
            this.notesDataGridViewTextBoxColumn.Name = "notesDataGridViewTextBoxColumn";
            // 
            // maxPlungeDepthDataGridViewTextBoxColumn
            // 
            this.maxPlungeDepthDataGridViewTextBoxColumn.DataPropertyName = "MaxPlungeDepth";
            resources.ApplyResources(this.maxPlungeDepthDataGridViewTextBoxColumn, "maxPlungeDepthDataGridViewTextBoxColumn");
            this.maxPlungeDepthDataGridViewTextBoxColumn.Name = "maxPlungeDepthDataGridViewTextBoxColumn";
            // 
            // machineDataGridViewTextBoxColumn
            // 
            this.machineDataGridViewTextBoxColumn.DataPropertyName = "Machine";
            resources.ApplyResources(this.machineDataGridViewTextBoxColumn, "machineDataGridViewTextBoxColumn");
            this.machineDataGridViewTextBoxColumn.Name = "machineDataGridViewTextBoxColumn";
            // 
            // listInsertSizeStoredDataGridViewTextBoxColumn
            // 
            this.listInsertSizeStoredDataGridViewTextBoxColumn.DataPropertyName = "ListInsertSizeStored";
            resources.ApplyResources(this.listInsertSizeStoredDataGridViewTextBoxColumn, "listInsertSizeStoredDataGridViewTextBoxColumn");
            this.listInsertSizeStoredDataGridViewTextBoxColumn.Name = "listInsertSizeStoredDataGridViewTextBoxColumn";
            // 
            // listHandOfToolDataGridViewTextBoxColumn
            // 
            this.listHandOfToolDataGridViewTextBoxColumn.DataPropertyName = "ListHandOfTool";
            resources.ApplyResources(this.listHandOfToolDataGridViewTextBoxColumn, "listHandOfToolDataGridViewTextBoxColumn");
            this.listHandOfToolDataGridViewTextBoxColumn.Name = "listHandOfToolDataGridViewTextBoxColumn";
            // 
            // listSymbolDataGridViewTextBoxColumn
            // 
            this.listSymbolDataGridViewTextBoxColumn.DataPropertyName = "ListSymbol";
            resources.ApplyResources(this.listSymbolDataGridViewTextBoxColumn, "listSymbolDataGridViewTextBoxColumn");
            this.listSymbolDataGridViewTextBoxColumn.Name = "listSymbolDataGridViewTextBoxColumn";
            // 
            // listSpindleDirDataGridViewTextBoxColumn
            // 
            this.listSpindleDirDataGridViewTextBoxColumn.DataPropertyName = "ListSpindleDir";
            resources.ApplyResources(this.listSpindleDirDataGridViewTextBoxColumn, "listSpindleDirDataGridViewTextBoxColumn");
            this.listSpindleDirDataGridViewTextBoxColumn.Name = "listSpindleDirDataGridViewTextBoxColumn";
            // 
            // listToolLocationDataGridViewTextBoxColumn
            // 
            this.listToolLocationDataGridViewTextBoxColumn.DataPropertyName = "ListToolLocation";
            resources.ApplyResources(this.listToolLocationDataGridViewTextBoxColumn, "listToolLocationDataGridViewTextBoxColumn");
            this.listToolLocationDataGridViewTextBoxColumn.Name = "listToolLocationDataGridViewTextBoxColumn";
            // 
            // listMachiningModeDataGridViewTextBoxColumn
            // 
            this.listMachiningModeDataGridViewTextBoxColumn.DataPropertyName = "ListMachiningMode";
            resources.ApplyResources(this.listMachiningModeDataGridViewTextBoxColumn, "listMachiningModeDataGridViewTextBoxColumn");
            this.listMachiningModeDataGridViewTextBoxColumn.Name = "listMachiningModeDataGridViewTextBoxColumn";
            // 
            // listToolCategoryDataGridViewTextBoxColumn
            // 
            this.listToolCategoryDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.listToolCategoryDataGridViewTextBoxColumn.DataPropertyName = "ListToolCategory";
            resources.ApplyResources(this.listToolCategoryDataGridViewTextBoxColumn, "listToolCategoryDataGridViewTextBoxColumn");
            this.listToolCategoryDataGridViewTextBoxColumn.Name = "listToolCategoryDataGridViewTextBoxColumn";
            this.listToolCategoryDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // listWiperStyleDataGridViewTextBoxColumn
            // 
            this.listWiperStyleDataGridViewTextBoxColumn.DataPropertyName = "ListWiperStyle";
            resources.ApplyResources(this.listWiperStyleDataGridViewTextBoxColumn, "listWiperStyleDataGridViewTextBoxColumn");
            this.listWiperStyleDataGridViewTextBoxColumn.Name = "listWiperStyleDataGridViewTextBoxColumn";
            // 
            // listThreadStoredDataGridViewTextBoxColumn
            // 
            this.listThreadStoredDataGridViewTextBoxColumn.DataPropertyName = "ListThreadStored";
            resources.ApplyResources(this.listThreadStoredDataGridViewTextBoxColumn, "listThreadStoredDataGridViewTextBoxColumn");
            this.listThreadStoredDataGridViewTextBoxColumn.Name = "listThreadStoredDataGridViewTextBoxColumn";
            // 
            // listStyleDataGridViewTextBoxColumn
            // 
            this.listStyleDataGridViewTextBoxColumn.DataPropertyName = "ListStyle";
            resources.ApplyResources(this.listStyleDataGridViewTextBoxColumn, "listStyleDataGridViewTextBoxColumn");
            this.listStyleDataGridViewTextBoxColumn.Name = "listStyleDataGridViewTextBoxColumn";
            // 
            // listGaugePointDataGridViewTextBoxColumn
            // 
            this.listGaugePointDataGridViewTextBoxColumn.DataPropertyName = "ListGaugePoint";
            resources.ApplyResources(this.listGaugePointDataGridViewTextBoxColumn, "listGaugePointDataGridViewTextBoxColumn");
            this.listGaugePointDataGridViewTextBoxColumn.Name = "listGaugePointDataGridViewTextBoxColumn";
            this.listGaugePointDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // listToolTypeMillDataGridViewTextBoxColumn
            // 
            this.listToolTypeMillDataGridViewTextBoxColumn.DataPropertyName = "ListToolTypeMill";
            resources.ApplyResources(this.listToolTypeMillDataGridViewTextBoxColumn, "listToolTypeMillDataGridViewTextBoxColumn");
            this.listToolTypeMillDataGridViewTextBoxColumn.Name = "listToolTypeMillDataGridViewTextBoxColumn";
            // 
            // listUnitsDataGridViewTextBoxColumn
            // 
            this.listUnitsDataGridViewTextBoxColumn.DataPropertyName = "ListUnits";
            resources.ApplyResources(this.listUnitsDataGridViewTextBoxColumn, "listUnitsDataGridViewTextBoxColumn");
            this.listUnitsDataGridViewTextBoxColumn.Name = "listUnitsDataGridViewTextBoxColumn";
            // 
            // listToolTypeTurnDataGridViewTextBoxColumn
            // 
            this.listToolTypeTurnDataGridViewTextBoxColumn.DataPropertyName = "ListToolTypeTurn";
            resources.ApplyResources(this.listToolTypeTurnDataGridViewTextBoxColumn, "listToolTypeTurnDataGridViewTextBoxColumn");
            this.listToolTypeTurnDataGridViewTextBoxColumn.Name = "listToolTypeTurnDataGridViewTextBoxColumn";
            // 
            // listToolTypeHoleDataGridViewTextBoxColumn
            // 
            this.listToolTypeHoleDataGridViewTextBoxColumn.DataPropertyName = "ListToolTypeHole";
            resources.ApplyResources(this.listToolTypeHoleDataGridViewTextBoxColumn, "listToolTypeHoleDataGridViewTextBoxColumn");
            this.listToolTypeHoleDataGridViewTextBoxColumn.Name = "listToolTypeHoleDataGridViewTextBoxColumn";
            // 
            // listTaperParamDerivedDataGridViewTextBoxColumn
            // 
            this.listTaperParamDerivedDataGridViewTextBoxColumn.DataPropertyName = "ListTaperParamDerived";
            resources.ApplyResources(this.listTaperParamDerivedDataGridViewTextBoxColumn, "listTaperParamDerivedDataGridViewTextBoxColumn");
            this.listTaperParamDerivedDataGridViewTextBoxColumn.Name = "listTaperParamDerivedDataGridViewTextBoxColumn";
            // 
            // listAngleStoredDataGridViewTextBoxColumn
            // 
            this.listAngleStoredDataGridViewTextBoxColumn.DataPropertyName = "ListAngleStored";
            resources.ApplyResources(this.listAngleStoredDataGridViewTextBoxColumn, "listAngleStoredDataGridViewTextBoxColumn");
            this.listAngleStoredDataGridViewTextBoxColumn.Name = "listAngleStoredDataGridViewTextBoxColumn";
            // 
            // listHandOfThreadDataGridViewTextBoxColumn
            // 
            this.listHandOfThreadDataGridViewTextBoxColumn.DataPropertyName = "ListHandOfThread";
            resources.ApplyResources(this.listHandOfThreadDataGridViewTextBoxColumn, "listHandOfThreadDataGridViewTextBoxColumn");
            this.listHandOfThreadDataGridViewTextBoxColumn.Name = "listHandOfThreadDataGridViewTextBoxColumn";
            // 
            // cutDepthSpecifiedDataGridViewCheckBoxColumn
            // 
            this.cutDepthSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "CutDepthSpecified";
            resources.ApplyResources(this.cutDepthSpecifiedDataGridViewCheckBoxColumn, "cutDepthSpecifiedDataGridViewCheckBoxColumn");
            this.cutDepthSpecifiedDataGridViewCheckBoxColumn.Name = "cutDepthSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listHandOfToolSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listHandOfToolSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListHandOfToolSpecified";
            resources.ApplyResources(this.listHandOfToolSpecifiedDataGridViewCheckBoxColumn, "listHandOfToolSpecifiedDataGridViewCheckBoxColumn");
            this.listHandOfToolSpecifiedDataGridViewCheckBoxColumn.Name = "listHandOfToolSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listUnitsSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listUnitsSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListUnitsSpecified";
            resources.ApplyResources(this.listUnitsSpecifiedDataGridViewCheckBoxColumn, "listUnitsSpecifiedDataGridViewCheckBoxColumn");
            this.listUnitsSpecifiedDataGridViewCheckBoxColumn.Name = "listUnitsSpecifiedDataGridViewCheckBoxColumn";
            // 
            // turretIdSpecifiedDataGridViewCheckBoxColumn
            // 
            this.turretIdSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "TurretIdSpecified";
            resources.ApplyResources(this.turretIdSpecifiedDataGridViewCheckBoxColumn, "turretIdSpecifiedDataGridViewCheckBoxColumn");
            this.turretIdSpecifiedDataGridViewCheckBoxColumn.Name = "turretIdSpecifiedDataGridViewCheckBoxColumn";
            // 
            // zoffsetSpecifiedDataGridViewCheckBoxColumn
            // 
            this.zoffsetSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ZoffsetSpecified";
            resources.ApplyResources(this.zoffsetSpecifiedDataGridViewCheckBoxColumn, "zoffsetSpecifiedDataGridViewCheckBoxColumn");
            this.zoffsetSpecifiedDataGridViewCheckBoxColumn.Name = "zoffsetSpecifiedDataGridViewCheckBoxColumn";
            // 
            // rampAngleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.rampAngleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "RampAngleSpecified";
            resources.ApplyResources(this.rampAngleSpecifiedDataGridViewCheckBoxColumn, "rampAngleSpecifiedDataGridViewCheckBoxColumn");
            this.rampAngleSpecifiedDataGridViewCheckBoxColumn.Name = "rampAngleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // teethSpecifiedDataGridViewCheckBoxColumn
            // 
            this.teethSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "TeethSpecified";
            resources.ApplyResources(this.teethSpecifiedDataGridViewCheckBoxColumn, "teethSpecifiedDataGridViewCheckBoxColumn");
            this.teethSpecifiedDataGridViewCheckBoxColumn.Name = "teethSpecifiedDataGridViewCheckBoxColumn";
            // 
            // user4SpecifiedDataGridViewCheckBoxColumn
            // 
            this.user4SpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "User4Specified";
            resources.ApplyResources(this.user4SpecifiedDataGridViewCheckBoxColumn, "user4SpecifiedDataGridViewCheckBoxColumn");
            this.user4SpecifiedDataGridViewCheckBoxColumn.Name = "user4SpecifiedDataGridViewCheckBoxColumn";
            // 
            // fluteLengthSpecifiedDataGridViewCheckBoxColumn
            // 
            this.fluteLengthSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "FluteLengthSpecified";
            resources.ApplyResources(this.fluteLengthSpecifiedDataGridViewCheckBoxColumn, "fluteLengthSpecifiedDataGridViewCheckBoxColumn");
            this.fluteLengthSpecifiedDataGridViewCheckBoxColumn.Name = "fluteLengthSpecifiedDataGridViewCheckBoxColumn";
            // 
            // yoffsetSpecifiedDataGridViewCheckBoxColumn
            // 
            this.yoffsetSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "YoffsetSpecified";
            resources.ApplyResources(this.yoffsetSpecifiedDataGridViewCheckBoxColumn, "yoffsetSpecifiedDataGridViewCheckBoxColumn");
            this.yoffsetSpecifiedDataGridViewCheckBoxColumn.Name = "yoffsetSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listGaugePointSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listGaugePointSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListGaugePointSpecified";
            resources.ApplyResources(this.listGaugePointSpecifiedDataGridViewCheckBoxColumn, "listGaugePointSpecifiedDataGridViewCheckBoxColumn");
            this.listGaugePointSpecifiedDataGridViewCheckBoxColumn.Name = "listGaugePointSpecifiedDataGridViewCheckBoxColumn";
            // 
            // angleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.angleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "AngleSpecified";
            resources.ApplyResources(this.angleSpecifiedDataGridViewCheckBoxColumn, "angleSpecifiedDataGridViewCheckBoxColumn");
            this.angleSpecifiedDataGridViewCheckBoxColumn.Name = "angleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // user3SpecifiedDataGridViewCheckBoxColumn
            // 
            this.user3SpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "User3Specified";
            resources.ApplyResources(this.user3SpecifiedDataGridViewCheckBoxColumn, "user3SpecifiedDataGridViewCheckBoxColumn");
            this.user3SpecifiedDataGridViewCheckBoxColumn.Name = "user3SpecifiedDataGridViewCheckBoxColumn";
            // 
            // undercutDistanceSpecifiedDataGridViewCheckBoxColumn
            // 
            this.undercutDistanceSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "UndercutDistanceSpecified";
            resources.ApplyResources(this.undercutDistanceSpecifiedDataGridViewCheckBoxColumn, "undercutDistanceSpecifiedDataGridViewCheckBoxColumn");
            this.undercutDistanceSpecifiedDataGridViewCheckBoxColumn.Name = "undercutDistanceSpecifiedDataGridViewCheckBoxColumn";
            // 
            // widthSpecifiedDataGridViewCheckBoxColumn
            // 
            this.widthSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "WidthSpecified";
            resources.ApplyResources(this.widthSpecifiedDataGridViewCheckBoxColumn, "widthSpecifiedDataGridViewCheckBoxColumn");
            this.widthSpecifiedDataGridViewCheckBoxColumn.Name = "widthSpecifiedDataGridViewCheckBoxColumn";
            // 
            // smallDiameterSpecifiedDataGridViewCheckBoxColumn
            // 
            this.smallDiameterSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "SmallDiameterSpecified";
            resources.ApplyResources(this.smallDiameterSpecifiedDataGridViewCheckBoxColumn, "smallDiameterSpecifiedDataGridViewCheckBoxColumn");
            this.smallDiameterSpecifiedDataGridViewCheckBoxColumn.Name = "smallDiameterSpecifiedDataGridViewCheckBoxColumn";
            // 
            // threadSpecifiedDataGridViewCheckBoxColumn
            // 
            this.threadSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ThreadSpecified";
            resources.ApplyResources(this.threadSpecifiedDataGridViewCheckBoxColumn, "threadSpecifiedDataGridViewCheckBoxColumn");
            this.threadSpecifiedDataGridViewCheckBoxColumn.Name = "threadSpecifiedDataGridViewCheckBoxColumn";
            // 
            // endClearanceAngleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.endClearanceAngleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "EndClearanceAngleSpecified";
            resources.ApplyResources(this.endClearanceAngleSpecifiedDataGridViewCheckBoxColumn, "endClearanceAngleSpecifiedDataGridViewCheckBoxColumn");
            this.endClearanceAngleSpecifiedDataGridViewCheckBoxColumn.Name = "endClearanceAngleSpecifiedDataGridViewCheckBoxColumn";
            this.endClearanceAngleSpecifiedDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // listToolTypeTurnSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listToolTypeTurnSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListToolTypeTurnSpecified";
            resources.ApplyResources(this.listToolTypeTurnSpecifiedDataGridViewCheckBoxColumn, "listToolTypeTurnSpecifiedDataGridViewCheckBoxColumn");
            this.listToolTypeTurnSpecifiedDataGridViewCheckBoxColumn.Name = "listToolTypeTurnSpecifiedDataGridViewCheckBoxColumn";
            // 
            // shankWidthSpecifiedDataGridViewCheckBoxColumn
            // 
            this.shankWidthSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ShankWidthSpecified";
            resources.ApplyResources(this.shankWidthSpecifiedDataGridViewCheckBoxColumn, "shankWidthSpecifiedDataGridViewCheckBoxColumn");
            this.shankWidthSpecifiedDataGridViewCheckBoxColumn.Name = "shankWidthSpecifiedDataGridViewCheckBoxColumn";
            // 
            // insertThicknessSpecifiedDataGridViewCheckBoxColumn
            // 
            this.insertThicknessSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "InsertThicknessSpecified";
            resources.ApplyResources(this.insertThicknessSpecifiedDataGridViewCheckBoxColumn, "insertThicknessSpecifiedDataGridViewCheckBoxColumn");
            this.insertThicknessSpecifiedDataGridViewCheckBoxColumn.Name = "insertThicknessSpecifiedDataGridViewCheckBoxColumn";
            // 
            // reachSpecifiedDataGridViewCheckBoxColumn
            // 
            this.reachSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ReachSpecified";
            resources.ApplyResources(this.reachSpecifiedDataGridViewCheckBoxColumn, "reachSpecifiedDataGridViewCheckBoxColumn");
            this.reachSpecifiedDataGridViewCheckBoxColumn.Name = "reachSpecifiedDataGridViewCheckBoxColumn";
            // 
            // shankLengthSpecifiedDataGridViewCheckBoxColumn
            // 
            this.shankLengthSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ShankLengthSpecified";
            resources.ApplyResources(this.shankLengthSpecifiedDataGridViewCheckBoxColumn, "shankLengthSpecifiedDataGridViewCheckBoxColumn");
            this.shankLengthSpecifiedDataGridViewCheckBoxColumn.Name = "shankLengthSpecifiedDataGridViewCheckBoxColumn";
            // 
            // clearanceAngleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.clearanceAngleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ClearanceAngleSpecified";
            resources.ApplyResources(this.clearanceAngleSpecifiedDataGridViewCheckBoxColumn, "clearanceAngleSpecifiedDataGridViewCheckBoxColumn");
            this.clearanceAngleSpecifiedDataGridViewCheckBoxColumn.Name = "clearanceAngleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listAngleStoredSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listAngleStoredSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListAngleStoredSpecified";
            resources.ApplyResources(this.listAngleStoredSpecifiedDataGridViewCheckBoxColumn, "listAngleStoredSpecifiedDataGridViewCheckBoxColumn");
            this.listAngleStoredSpecifiedDataGridViewCheckBoxColumn.Name = "listAngleStoredSpecifiedDataGridViewCheckBoxColumn";
            // 
            // loadingAngleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.loadingAngleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "LoadingAngleSpecified";
            resources.ApplyResources(this.loadingAngleSpecifiedDataGridViewCheckBoxColumn, "loadingAngleSpecifiedDataGridViewCheckBoxColumn");
            this.loadingAngleSpecifiedDataGridViewCheckBoxColumn.Name = "loadingAngleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // edgeAngleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.edgeAngleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "EdgeAngleSpecified";
            resources.ApplyResources(this.edgeAngleSpecifiedDataGridViewCheckBoxColumn, "edgeAngleSpecifiedDataGridViewCheckBoxColumn");
            this.edgeAngleSpecifiedDataGridViewCheckBoxColumn.Name = "edgeAngleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // reverseSpecifiedDataGridViewCheckBoxColumn
            // 
            this.reverseSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ReverseSpecified";
            resources.ApplyResources(this.reverseSpecifiedDataGridViewCheckBoxColumn, "reverseSpecifiedDataGridViewCheckBoxColumn");
            this.reverseSpecifiedDataGridViewCheckBoxColumn.Name = "reverseSpecifiedDataGridViewCheckBoxColumn";
            // 
            // xoffsetSpecifiedDataGridViewCheckBoxColumn
            // 
            this.xoffsetSpecifiedDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.xoffsetSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "XoffsetSpecified";
            resources.ApplyResources(this.xoffsetSpecifiedDataGridViewCheckBoxColumn, "xoffsetSpecifiedDataGridViewCheckBoxColumn");
            this.xoffsetSpecifiedDataGridViewCheckBoxColumn.Name = "xoffsetSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listStyleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listStyleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListStyleSpecified";
            resources.ApplyResources(this.listStyleSpecifiedDataGridViewCheckBoxColumn, "listStyleSpecifiedDataGridViewCheckBoxColumn");
            this.listStyleSpecifiedDataGridViewCheckBoxColumn.Name = "listStyleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // gaugeYSpecifiedDataGridViewCheckBoxColumn
            // 
            this.gaugeYSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "GaugeYSpecified";
            resources.ApplyResources(this.gaugeYSpecifiedDataGridViewCheckBoxColumn, "gaugeYSpecifiedDataGridViewCheckBoxColumn");
            this.gaugeYSpecifiedDataGridViewCheckBoxColumn.Name = "gaugeYSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listWiperStyleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listWiperStyleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListWiperStyleSpecified";
            resources.ApplyResources(this.listWiperStyleSpecifiedDataGridViewCheckBoxColumn, "listWiperStyleSpecifiedDataGridViewCheckBoxColumn");
            this.listWiperStyleSpecifiedDataGridViewCheckBoxColumn.Name = "listWiperStyleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listSymbolSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listSymbolSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListSymbolSpecified";
            resources.ApplyResources(this.listSymbolSpecifiedDataGridViewCheckBoxColumn, "listSymbolSpecifiedDataGridViewCheckBoxColumn");
            this.listSymbolSpecifiedDataGridViewCheckBoxColumn.Name = "listSymbolSpecifiedDataGridViewCheckBoxColumn";
            // 
            // fixedSpecifiedDataGridViewCheckBoxColumn
            // 
            this.fixedSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "FixedSpecified";
            resources.ApplyResources(this.fixedSpecifiedDataGridViewCheckBoxColumn, "fixedSpecifiedDataGridViewCheckBoxColumn");
            this.fixedSpecifiedDataGridViewCheckBoxColumn.Name = "fixedSpecifiedDataGridViewCheckBoxColumn";
            // 
            // tipAngleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.tipAngleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "TipAngleSpecified";
            resources.ApplyResources(this.tipAngleSpecifiedDataGridViewCheckBoxColumn, "tipAngleSpecifiedDataGridViewCheckBoxColumn");
            this.tipAngleSpecifiedDataGridViewCheckBoxColumn.Name = "tipAngleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // toolSortPrioritySpecifiedDataGridViewCheckBoxColumn
            // 
            this.toolSortPrioritySpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ToolSortPrioritySpecified";
            resources.ApplyResources(this.toolSortPrioritySpecifiedDataGridViewCheckBoxColumn, "toolSortPrioritySpecifiedDataGridViewCheckBoxColumn");
            this.toolSortPrioritySpecifiedDataGridViewCheckBoxColumn.Name = "toolSortPrioritySpecifiedDataGridViewCheckBoxColumn";
            // 
            // gaugeZSpecifiedDataGridViewCheckBoxColumn
            // 
            this.gaugeZSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "GaugeZSpecified";
            resources.ApplyResources(this.gaugeZSpecifiedDataGridViewCheckBoxColumn, "gaugeZSpecifiedDataGridViewCheckBoxColumn");
            this.gaugeZSpecifiedDataGridViewCheckBoxColumn.Name = "gaugeZSpecifiedDataGridViewCheckBoxColumn";
            // 
            // toolLifeSpecifiedDataGridViewCheckBoxColumn
            // 
            this.toolLifeSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ToolLifeSpecified";
            resources.ApplyResources(this.toolLifeSpecifiedDataGridViewCheckBoxColumn, "toolLifeSpecifiedDataGridViewCheckBoxColumn");
            this.toolLifeSpecifiedDataGridViewCheckBoxColumn.Name = "toolLifeSpecifiedDataGridViewCheckBoxColumn";
            // 
            // insertSizeSpecifiedDataGridViewCheckBoxColumn
            // 
            this.insertSizeSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "InsertSizeSpecified";
            resources.ApplyResources(this.insertSizeSpecifiedDataGridViewCheckBoxColumn, "insertSizeSpecifiedDataGridViewCheckBoxColumn");
            this.insertSizeSpecifiedDataGridViewCheckBoxColumn.Name = "insertSizeSpecifiedDataGridViewCheckBoxColumn";
            // 
            // maxPlungeDepthSpecifiedDataGridViewCheckBoxColumn
            // 
            this.maxPlungeDepthSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "MaxPlungeDepthSpecified";
            resources.ApplyResources(this.maxPlungeDepthSpecifiedDataGridViewCheckBoxColumn, "maxPlungeDepthSpecifiedDataGridViewCheckBoxColumn");
            this.maxPlungeDepthSpecifiedDataGridViewCheckBoxColumn.Name = "maxPlungeDepthSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listSpindleDirSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listSpindleDirSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListSpindleDirSpecified";
            resources.ApplyResources(this.listSpindleDirSpecifiedDataGridViewCheckBoxColumn, "listSpindleDirSpecifiedDataGridViewCheckBoxColumn");
            this.listSpindleDirSpecifiedDataGridViewCheckBoxColumn.Name = "listSpindleDirSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listToolTypeMillSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listToolTypeMillSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListToolTypeMillSpecified";
            resources.ApplyResources(this.listToolTypeMillSpecifiedDataGridViewCheckBoxColumn, "listToolTypeMillSpecifiedDataGridViewCheckBoxColumn");
            this.listToolTypeMillSpecifiedDataGridViewCheckBoxColumn.Name = "listToolTypeMillSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listToolTypeHoleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listToolTypeHoleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListToolTypeHoleSpecified";
            resources.ApplyResources(this.listToolTypeHoleSpecifiedDataGridViewCheckBoxColumn, "listToolTypeHoleSpecifiedDataGridViewCheckBoxColumn");
            this.listToolTypeHoleSpecifiedDataGridViewCheckBoxColumn.Name = "listToolTypeHoleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listToolLocationSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listToolLocationSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListToolLocationSpecified";
            resources.ApplyResources(this.listToolLocationSpecifiedDataGridViewCheckBoxColumn, "listToolLocationSpecifiedDataGridViewCheckBoxColumn");
            this.listToolLocationSpecifiedDataGridViewCheckBoxColumn.Name = "listToolLocationSpecifiedDataGridViewCheckBoxColumn";
            // 
            // angleCSpecifiedDataGridViewCheckBoxColumn
            // 
            this.angleCSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "AngleCSpecified";
            resources.ApplyResources(this.angleCSpecifiedDataGridViewCheckBoxColumn, "angleCSpecifiedDataGridViewCheckBoxColumn");
            this.angleCSpecifiedDataGridViewCheckBoxColumn.Name = "angleCSpecifiedDataGridViewCheckBoxColumn";
            // 
            // feedNonWiperSpecifiedDataGridViewCheckBoxColumn
            // 
            this.feedNonWiperSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "FeedNonWiperSpecified";
            resources.ApplyResources(this.feedNonWiperSpecifiedDataGridViewCheckBoxColumn, "feedNonWiperSpecifiedDataGridViewCheckBoxColumn");
            this.feedNonWiperSpecifiedDataGridViewCheckBoxColumn.Name = "feedNonWiperSpecifiedDataGridViewCheckBoxColumn";
            // 
            // layerSpecifiedDataGridViewCheckBoxColumn
            // 
            this.layerSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "LayerSpecified";
            resources.ApplyResources(this.layerSpecifiedDataGridViewCheckBoxColumn, "layerSpecifiedDataGridViewCheckBoxColumn");
            this.layerSpecifiedDataGridViewCheckBoxColumn.Name = "layerSpecifiedDataGridViewCheckBoxColumn";
            // 
            // shankDepthSpecifiedDataGridViewCheckBoxColumn
            // 
            this.shankDepthSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ShankDepthSpecified";
            resources.ApplyResources(this.shankDepthSpecifiedDataGridViewCheckBoxColumn, "shankDepthSpecifiedDataGridViewCheckBoxColumn");
            this.shankDepthSpecifiedDataGridViewCheckBoxColumn.Name = "shankDepthSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listInsertSizeStoredSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listInsertSizeStoredSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListInsertSizeStoredSpecified";
            resources.ApplyResources(this.listInsertSizeStoredSpecifiedDataGridViewCheckBoxColumn, "listInsertSizeStoredSpecifiedDataGridViewCheckBoxColumn");
            this.listInsertSizeStoredSpecifiedDataGridViewCheckBoxColumn.Name = "listInsertSizeStoredSpecifiedDataGridViewCheckBoxColumn";
            // 
            // colourSpecifiedDataGridViewCheckBoxColumn
            // 
            this.colourSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ColourSpecified";
            resources.ApplyResources(this.colourSpecifiedDataGridViewCheckBoxColumn, "colourSpecifiedDataGridViewCheckBoxColumn");
            this.colourSpecifiedDataGridViewCheckBoxColumn.Name = "colourSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listTaperParamDerivedSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listTaperParamDerivedSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListTaperParamDerivedSpecified";
            resources.ApplyResources(this.listTaperParamDerivedSpecifiedDataGridViewCheckBoxColumn, "listTaperParamDerivedSpecifiedDataGridViewCheckBoxColumn");
            this.listTaperParamDerivedSpecifiedDataGridViewCheckBoxColumn.Name = "listTaperParamDerivedSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listHandOfThreadSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listHandOfThreadSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListHandOfThreadSpecified";
            resources.ApplyResources(this.listHandOfThreadSpecifiedDataGridViewCheckBoxColumn, "listHandOfThreadSpecifiedDataGridViewCheckBoxColumn");
            this.listHandOfThreadSpecifiedDataGridViewCheckBoxColumn.Name = "listHandOfThreadSpecifiedDataGridViewCheckBoxColumn";
            // 
            // angleBSpecifiedDataGridViewCheckBoxColumn
            // 
            this.angleBSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "AngleBSpecified";
            resources.ApplyResources(this.angleBSpecifiedDataGridViewCheckBoxColumn, "angleBSpecifiedDataGridViewCheckBoxColumn");
            this.angleBSpecifiedDataGridViewCheckBoxColumn.Name = "angleBSpecifiedDataGridViewCheckBoxColumn";
            // 
            // gaugeXSpecifiedDataGridViewCheckBoxColumn
            // 
            this.gaugeXSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "GaugeXSpecified";
            resources.ApplyResources(this.gaugeXSpecifiedDataGridViewCheckBoxColumn, "gaugeXSpecifiedDataGridViewCheckBoxColumn");
            this.gaugeXSpecifiedDataGridViewCheckBoxColumn.Name = "gaugeXSpecifiedDataGridViewCheckBoxColumn";
            // 
            // diameterSpecifiedDataGridViewCheckBoxColumn
            // 
            this.diameterSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "DiameterSpecified";
            resources.ApplyResources(this.diameterSpecifiedDataGridViewCheckBoxColumn, "diameterSpecifiedDataGridViewCheckBoxColumn");
            this.diameterSpecifiedDataGridViewCheckBoxColumn.Name = "diameterSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listThreadStoredSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listThreadStoredSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListThreadStoredSpecified";
            resources.ApplyResources(this.listThreadStoredSpecifiedDataGridViewCheckBoxColumn, "listThreadStoredSpecifiedDataGridViewCheckBoxColumn");
            this.listThreadStoredSpecifiedDataGridViewCheckBoxColumn.Name = "listThreadStoredSpecifiedDataGridViewCheckBoxColumn";
            // 
            // cornerRadiusSpecifiedDataGridViewCheckBoxColumn
            // 
            this.cornerRadiusSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "CornerRadiusSpecified";
            resources.ApplyResources(this.cornerRadiusSpecifiedDataGridViewCheckBoxColumn, "cornerRadiusSpecifiedDataGridViewCheckBoxColumn");
            this.cornerRadiusSpecifiedDataGridViewCheckBoxColumn.Name = "cornerRadiusSpecifiedDataGridViewCheckBoxColumn";
            // 
            // listMachiningModeSpecifiedDataGridViewCheckBoxColumn
            // 
            this.listMachiningModeSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "ListMachiningModeSpecified";
            resources.ApplyResources(this.listMachiningModeSpecifiedDataGridViewCheckBoxColumn, "listMachiningModeSpecifiedDataGridViewCheckBoxColumn");
            this.listMachiningModeSpecifiedDataGridViewCheckBoxColumn.Name = "listMachiningModeSpecifiedDataGridViewCheckBoxColumn";
            // 
            // includedAngleSpecifiedDataGridViewCheckBoxColumn
            // 
            this.includedAngleSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "IncludedAngleSpecified";
            resources.ApplyResources(this.includedAngleSpecifiedDataGridViewCheckBoxColumn, "includedAngleSpecifiedDataGridViewCheckBoxColumn");
            this.includedAngleSpecifiedDataGridViewCheckBoxColumn.Name = "includedAngleSpecifiedDataGridViewCheckBoxColumn";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.ToolGrid);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.comboBoxUnits);
            this.Controls.Add(this.labelUnits);
            this.Name = "ToolDataPreviewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.ToolDataPreviewForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ToolGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
