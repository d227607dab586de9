/*
 * Lays out a row of bordered labels, one per column, sized from a pipe-separated list of
 * percentages, and lets the user pick one. SelectorInit clears the old labels, builds new ones
 * named by their zero-based index and selects the first. A click highlights that label, restores
 * the previous one to white and raises ColumnChanged with its index. A double click raises
 * GridEdit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Footer
{
	/// <summary>
	/// Zusammenfassung für ColumnSelector.
	/// </summary>
	public class ColumnSelector : System.Windows.Forms.UserControl
	{
		public delegate void ColumnChangedHandler(object sender,System.Int32 e);
		public event ColumnChangedHandler ColumnChanged;

		public delegate void GridEditHandler(object sender,System.EventArgs e);
		public event GridEditHandler GridEdit;

		/// <summary>
		/// Percentages of the usable width, one per column; SelectorInit reads the first Columns
		/// entries, so the list needs at least that many.
		/// </summary>
		private string _columnwidthes="25|25|25|25";
		private int _columns=4;
		private string _columntext="Spalte";
		private string[] Widthes;

		private int selectedIndex=-1;

		private System.ComponentModel.IContainer components = null;

		public string ColumnWidthes
		{
			get
			{
				return _columnwidthes;
			}
			set
			{
				_columnwidthes=value;
			}
		}

		public int Columns
		{
			get
			{
				return _columns;
			}
			set
			{
				_columns=value;
			}
		}

		public string ColumnText
		{
			get
			{
				return _columntext;
			}
			set
			{
				_columntext=value;
			}
		}

		public void SelectorInit(int Columns)
		{
			_columns=Columns;
			SelectorInit();
		}

		/// <summary>
		/// Clears the labels named "0" through "5", the names SelectorInit gives them.
		/// </summary>
		public void Remove()
		{
			for(int i=0;i<6;i++)
			{
				try
				{
					this.Controls.RemoveByKey(i.ToString());
				}
				catch{}
			}
		}

		public int GetColumn()
		{
			return selectedIndex;
		}

		/// <summary>
		/// The index must be the name of a label already built by SelectorInit.
		/// </summary>
		public void SelectColumn(int index)
		{
			if(selectedIndex>-1)
			{
				System.Windows.Forms.Control[] control=this.Controls.Find(selectedIndex.ToString(),false);
				control[0].BackColor=Color.White;
			}

			System.Windows.Forms.Control[] control1=this.Controls.Find(index.ToString(),false);
			control1[0].BackColor=Color.LightBlue;

			selectedIndex=index;
		}

		public void SelectorInit()
		{
			Remove();
			Widthes=_columnwidthes.Split('|');

			// At the default width of 737, 713 pixels are shared; an entry of 25 gives 713*25/100
			// = 178, so the label is 173 wide, the first starts at 5 and the next at 183.
			int BreiteGesamt=this.Width-24;
			int BreiteSpalte=0;

			int left=5;

			for(int i=0;i<_columns;i++)
			{
				BreiteSpalte=BreiteGesamt*System.Convert.ToInt16(Widthes[i])/100;

				System.Windows.Forms.Label pan=new System.Windows.Forms.Label();
				pan.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
				pan.AutoSize=false;
				pan.TextAlign=ContentAlignment.MiddleCenter;
				pan.BackColor=Color.White;
				pan.Name=i.ToString();
				pan.Height=this.Height-2;
				pan.Text=_columntext+(i+1).ToString();
				pan.Top=1;
				pan.Width=BreiteSpalte-5;
				pan.Left=left;
				pan.Cursor=Cursors.Hand;
				pan.Click +=new System.EventHandler(pan_Click);
				pan.DoubleClick +=new System.EventHandler(pan_DoubleClick);
				left=left+BreiteSpalte;
				this.Controls.Add(pan);
			}
			// Reset first, because the label the old index named was just removed and could not be
			// found to be unhighlighted.
			selectedIndex=-1;
			SelectColumn(0);
		}

		private void pan_DoubleClick(object sender,System.EventArgs e)
		{
			if(GridEdit!=null)GridEdit(this,new System.EventArgs());
		}

		private void pan_Click(object sender,System.EventArgs e)
		{
			System.Windows.Forms.Label pan=(System.Windows.Forms.Label)sender;
			// The label's name holds its index, so parsing it gives the column number passed to
			// ColumnChanged.
			SelectColumn(System.Convert.ToUInt16(pan.Name));
			if(ColumnChanged!=null)ColumnChanged(this,System.Convert.ToUInt16(pan.Name));
		}
		
		public ColumnSelector()
		{
			// Dieser Aufruf ist für den Windows.Forms-Komponten-Designer erforderlich.
			InitializeComponent();
		}


		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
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

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ColumnSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "ColumnSelector";
			this.Size = new System.Drawing.Size(737, 38);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
