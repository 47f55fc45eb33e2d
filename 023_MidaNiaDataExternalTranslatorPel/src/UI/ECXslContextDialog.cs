/*
 * A dialog that loads a set of XSL rules, shows them in a tree and hands the edited rules back as
 * a stream. On load, LoadRules reads the saved rules file if it exists, or else the embedded
 * template. It parses the text with ECXmlElement.Deserialize and copies the result into an
 * ECXslElement root, which rebuilds each child as a typed XSL element. Apply Rules saves the root
 * to the rules file and writes it again into UserXSLTStream for the caller to read once the dialog
 * returns OK.
 */
#region Using

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Data.SqlClient;
using System.Reflection;
using System.Xml.Xsl;
using MidaNia.Data.External.Translator.Pelvavel.Data;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion

namespace MidaNia.Data.External.Translator.Pelvavel.UI
{
	/// <summary>
	/// Dialog for editing and applying user defined data transformation rules.
	/// </summary>
	public class ECXslContextDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnLoadDefaultRules;
		private System.Windows.Forms.Button btnSaveRules;
		private System.Windows.Forms.Button btnApplyRules;
		/// <summary>
		/// Stays null until Apply Rules runs. After writing, its position is at the end, so a
		/// reader must seek to the start first.
		/// </summary>
		public MemoryStream UserXSLTStream;

		/// <summary>
		/// Set only by LoadRules. The tree is given this same instance, so Save and Apply serialize
		/// whatever the tree holds.
		/// </summary>
		protected ECXslElement rootXsl;
		private ECXslTree tree;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnLoadDefaultRules = new System.Windows.Forms.Button();
            this.btnSaveRules = new System.Windows.Forms.Button();
            this.btnApplyRules = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLoadDefaultRules
            // 
            this.btnLoadDefaultRules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadDefaultRules.Location = new System.Drawing.Point(383, 1);
            this.btnLoadDefaultRules.Name = "btnLoadDefaultRules";
            this.btnLoadDefaultRules.Size = new System.Drawing.Size(89, 23);
            this.btnLoadDefaultRules.TabIndex = 1;
            this.btnLoadDefaultRules.Text = "Default Rules";
            this.btnLoadDefaultRules.UseVisualStyleBackColor = true;
            this.btnLoadDefaultRules.Click += new System.EventHandler(this.LoadRules_Click);
            // 
            // btnSaveRules
            // 
            this.btnSaveRules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveRules.Location = new System.Drawing.Point(302, 1);
            this.btnSaveRules.Name = "btnSaveRules";
            this.btnSaveRules.Size = new System.Drawing.Size(75, 23);
            this.btnSaveRules.TabIndex = 2;
            this.btnSaveRules.Text = "Save Rules";
            this.btnSaveRules.UseVisualStyleBackColor = true;
            this.btnSaveRules.Visible = false;
            this.btnSaveRules.Click += new System.EventHandler(this.btnSaveRules_Click);
            // 
            // btnApplyRules
            // 
            this.btnApplyRules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyRules.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApplyRules.Location = new System.Drawing.Point(478, 1);
            this.btnApplyRules.Name = "btnApplyRules";
            this.btnApplyRules.Size = new System.Drawing.Size(75, 23);
            this.btnApplyRules.TabIndex = 3;
            this.btnApplyRules.Text = "Apply Rules";
            this.btnApplyRules.UseVisualStyleBackColor = true;
            this.btnApplyRules.Click += new System.EventHandler(this.btnApplyRules_Click);
            // 
            // ECXslContextDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 366);
            this.Controls.Add(this.btnApplyRules);
            this.Controls.Add(this.btnSaveRules);
            this.Controls.Add(this.btnLoadDefaultRules);
            this.Name = "ECXslContextDialog";
            this.Text = "Data Transformation";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Constructor for ECXslContextDialog that doesnt include a database connection
		/// so certain resolution errors will occur concerning the GetMaterialOrShape XML transforms.
		/// </summary>
		public ECXslContextDialog()
		{
			InitializeComponent();
			UserXSLTStream	= null;

			tree = new ECXslTree();
			tree.Location	= new System.Drawing.Point(5, 10);
			// The tree is sized from the form's outer size, and anchoring on all four sides keeps
			// it resizing with the form.
			tree.Size		= new System.Drawing.Size(this.Width-20, this.Height-40);
			tree.Anchor		= AnchorStyles.Bottom |  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.Controls.Add(tree);
			tree.Show();
			tree.m_DbConnection = null;
		}

		/// <summary>
		/// Constructor that requires the DateBase connection
		/// so that the XML transforms associated with the context dialog and 
		/// XML transfroms, can resolve functions such as GetMaterialOrShape.
		/// </summary>
		public ECXslContextDialog(SqlConnection DbConnection)
		{
			InitializeComponent();
			UserXSLTStream		= null;

			tree = new ECXslTree();
			tree.Location		= new System.Drawing.Point(5, 10);
			tree.Size			= new System.Drawing.Size(this.Width-20, this.Height-40);
			tree.Anchor			= AnchorStyles.Bottom |  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.Controls.Add(tree);
			tree.Show();
			tree.m_DbConnection = DbConnection;
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			LoadRules( PelvavelConstants.TRMK_USER_XSLT_FILE );
		}
		private void LoadRules( String filename )
		{
			TextReader tr		= null;
			// The Default Rules button passes null, which, like a missing file, falls back to the
			// embedded template.
			if( filename == null || !File.Exists( filename ) )
			{
				Assembly assembly = Assembly.GetExecutingAssembly();
				Stream userConfigTemplateStream = assembly.GetManifestResourceStream(PelvavelConstants.TRMK_EMBEDDED_PELVAVEL_TO_MIDANIA_XSLT_USER_TEMPLATE);
				tr					= new StreamReader(userConfigTemplateStream);
			}
			else
			{
				tr					= new StreamReader(filename);
			}

			if( tr == null )
				throw new Exception( Resources.TSMZUI_XSLT_ERROR_IMPORT );
			string toRead			= tr.ReadToEnd();
			tr.Close();
			toRead					= ECXmlStringTranslation.RemoveLineAndComment(toRead);
			ECXmlElement XmlElement = new ECXmlElement();
			String ret				= "";
			try
			{
				// If parsing throws, the message is shown and the previous root and tree are left
				// unchanged.
				XmlElement.Deserialize(toRead, ref ret);
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message );
				return;
			}
			this.rootXsl			= new ECXslElement();
			// Copy adds each child through ECXslElement.AddSubElement, which wraps it by tag name,
			// for example xsl:if as ECXslElementIf. Every node is therefore an ECXslElement, so
			// the cast below holds.
			this.rootXsl.Copy( XmlElement );			
			tree.rootElement		= this.rootXsl;
			// The deep search returns the first element named Tool at any depth, and only that
			// subtree is loaded into the tree.
			ECXslElement child		= (ECXslElement)rootXsl.GetFirstNamedSubElement( "Tool", true, false );
			if( child != null )
				tree.ReloadElements( null, child );
		}

		private void LoadRules_Click( object sender, EventArgs e )
		{
			LoadRules( null );
		}

		private void btnSaveRules_Click(object sender, EventArgs e)
		{
			Save( PelvavelConstants.TRMK_USER_XSLT_FILE );
		}
		protected void Save( String filename )
		{
			if( filename == null )
				return;
			try
			{
				String tdir = Path.GetDirectoryName( filename );
				// Creates the folder on the first save.
				if( !Directory.Exists( tdir ) )
					Directory.CreateDirectory( tdir );
				TextWriter tw		= new StreamWriter(filename);
				tw.Write( rootXsl.Serialize( 0 ) );
				tw.Flush();
				tw.Close();
				tw					= null;
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message );

			}
		}

		private void btnApplyRules_Click(object sender, EventArgs e)
		{
			// A failed save only shows a message; the stream is still built.
			Save( PelvavelConstants.TRMK_USER_XSLT_FILE );
			try
			{
				// The button's DialogResult is OK, so the form closes after this handler. The
				// writer is flushed but not closed, because closing it would also close the
				// MemoryStream.
				UserXSLTStream		= new MemoryStream();
				TextWriter tw		= new StreamWriter(UserXSLTStream);
				tw.Write(rootXsl.Serialize( 0 ) );
				tw.Flush();
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message );

			}
	
		}
	}
}
