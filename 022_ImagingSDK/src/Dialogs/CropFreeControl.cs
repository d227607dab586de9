/*
 * Lets a user mark a crop rectangle over an image, either at a fixed aspect ratio or freely, and
 * reports it through the ValueChange event. The rectangle lives in DragRect in a coordinate space
 * with a 10-pixel margin, so image pixel (0,0) sits at (10,10). wAdjust and hAdjust shift that
 * space onto the centered picture box for painting and hit testing. Init must run first: it wires
 * the mouse and paint handlers, creates the brushes and pens, and stores the source image that
 * Zoom rescales. CropMode or FixMode sets the ratio key that UpdateCrop uses to fit the largest
 * matching rectangle, and the mouse handlers then move or resize it within the ratio and the image
 * bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Imaging.SDK.Dialogs
{
	/// <summary>
	/// Hosts one docked PictureBox. The shaded surround, outline and handles are all drawn in that
	/// box's Paint handler, not in the control's own painting.
	/// </summary>
	public class CropFreeControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox pictureBox1;
	    /// <summary>
	    /// Raised with the picture box as sender whenever it is double-clicked, passing the
	    /// original mouse arguments on.
	    /// </summary>
	    public event MouseEventHandler OnOwnDoubleClick;
	    public delegate void ValueChangeHandler(object sender, CropDataArgs e);
		/// <summary>
		/// Raised by RefreshValues after each rectangle change, carrying DragRect in margin
		/// coordinates.
		/// </summary>
		public event ValueChangeHandler ValueChange;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = global::Imaging.SDK.Properties.Resources.checkerboard_neu;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(495, 436);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // CropControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Name = "CropControl";
            this.Size = new System.Drawing.Size(495, 436);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		private CropModes _cropmode = CropModes.Landscape169;

		/// <summary>
		/// Switching ratio turns off the edge-only handle sets, locks the ratio for every preset
		/// except FullFree, records the matching mode key and re-fits the rectangle. The mode key
		/// must be assigned before UpdateCrop, because UpdateCrop branches on it. HideResize and
		/// FixSize read pictureBox1.Image, so an image must already be shown. A value outside the
		/// seven tested presets is only stored, and only the handle flags and CheckZoom are reset.
		/// </summary>
		public CropModes CropMode
		{
			set
			{
				_cropmode = value;
				EnableAdornEW = false;
				EnableAdornNS = false;

				CheckZoom = true;

				if(_cropmode==CropModes.Landscape169)
				{
					HideResize = false;
					FixSize = true;
					DragRect.X = 0;
					DragRect.Y = 0;
					mode="169";
					UpdateCrop();
				}
				if(_cropmode==CropModes.Landscape43)
				{
					HideResize = false;
					FixSize = true;
					DragRect.X = 0;
					DragRect.Y = 0;
					mode="43";
					UpdateCrop();
				}
				if(_cropmode==CropModes.Portrait34)
				{
					HideResize = false;
					FixSize = true;
					DragRect.X = 0;
					DragRect.Y = 0;
					mode="34";
					UpdateCrop();
				}
				if(_cropmode==CropModes.Quadrat)
				{
					HideResize = false;
					FixSize = true;
					DragRect.X = 0;
					DragRect.Y = 0;
					mode="11";
					UpdateCrop();
				}
				if(_cropmode==CropModes.Landscape31)
				{
					HideResize = false;
					FixSize = true;
					DragRect.X = 0;
					DragRect.Y = 0;
					mode="31";
					UpdateCrop();
				}
				if(_cropmode==CropModes.Portrait13)
				{
					HideResize = false;
					FixSize = true;
					DragRect.X = 0;
					DragRect.Y = 0;
					mode="13";
					UpdateCrop();
				}
				if(_cropmode==CropModes.FullFree)
				{
					HideResize = false;
					// FullFree leaves FixSize false, so all eight handles appear, and UpdateCrop
					// starts the rectangle over the whole image.
					FixSize = false;
					DragRect.X = 0;
					DragRect.Y = 0;
					mode="fullfree";
					UpdateCrop();
				}
			}
		}

		/// <summary>
		/// Edge-only handle sets that CalcAdornments uses when HideResize is true. EW adds the left
		/// and right middle handles and NS adds the top and bottom ones. Either flag also lets
		/// resizing go ahead while HideResize is on.
		/// </summary>
		private bool EnableAdornEW = false;
		private bool EnableAdornNS = false;
		private int _rectX = 20;
		/// <summary>
		/// Public coordinates exclude the 10-pixel margin, so the setter adds 10 when writing
		/// DragRect.X and RefreshValues subtracts it again. Setting 30 puts DragRect.X at 40.
		/// </summary>
		public int RectX
		{
			get
			{
				return _rectX;
			}
			set
			{
				_rectX = value;
				DragRect.X = _rectX + 10;
				CalcAdornments();
				pictureBox1.Invalidate();

				pictureBox1.Invalidate();
			}
		}
		/// <summary>
		/// Same margin mapping as RectX, on the vertical axis.
		/// </summary>
		private int _rectY = 20;
		public int RectY
		{
			get
			{
				return _rectY;
			}
			set
			{
				_rectY = value;
				DragRect.Y = _rectY + 10;
				CalcAdornments();
				pictureBox1.Invalidate();
				pictureBox1.Invalidate(true);
			}
		}

		/// <summary>
		/// Offsets from margin coordinates to picture box client coordinates, computed in the Img
		/// setter. Both stay 0 until Img is assigned, which matches a picture box sized to the
		/// image plus 20 pixels.
		/// </summary>
		int wAdjust = 0;
		int hAdjust = 0;


		private Image _img = null;

		/// <summary>
		/// The getter returns what the picture box currently shows, which after zooming is the
		/// rescaled copy rather than the assigned image. The setter leaves OrgImage alone, so Zoom
		/// keeps scaling the image given to Init. Any exception, such as a null value reaching
		/// Image.Width, is swallowed and leaves the offsets as they were.
		/// </summary>
		public System.Drawing.Image Img
		{
			get
			{
				return pictureBox1.Image;
			}
			set
			{
				_img = value;
				try
				{
					pictureBox1.Image = _img;
					CalcAdornments();
					pictureBox1.Invalidate(true);
					// With CenterImage the image sits at half the spare space, and subtracting the
					// margin gives the shift. With integer division, a 495x436 box holding a
					// 300x200 image gives wAdjust (495-300)/2-10 = 87 and hAdjust (436-200)/2-10 =
					// 108.
					wAdjust = (pictureBox1.Width - pictureBox1.Image.Width) / 2 - 10;
					hAdjust = (pictureBox1.Height - pictureBox1.Image.Height) / 2 - 10;
					CalcAdornments();
				}
				catch
				{
			
				}
			}
		}

		private int _rectwidth = 200;
		/// <summary>
		/// Width and height carry no margin, so they are copied into DragRect unchanged, and no
		/// ratio is enforced on assignment.
		/// </summary>
		public int RectWidth
		{
			get
			{
				return _rectwidth;
			}
			set
			{
				_rectwidth = value;
				DragRect.Width = _rectwidth;
				CalcAdornments();
				pictureBox1.Invalidate();
				pictureBox1.Invalidate(true);
			}
		}


		private int _rectheight = 200;
		public int RectHeight
		{
			get
			{
				return _rectheight;
			}
			set
			{
				_rectheight = value;
				DragRect.Height = _rectheight;
				CalcAdornments();
				pictureBox1.Invalidate();
				pictureBox1.Invalidate(true);
			}
		}

	/// <summary>
	/// Crop rectangle in margin coordinates. Legal positions keep X and Y at 10 or more, and keep
	/// the right and bottom edges at most the image size plus 10. Init replaces the initial value
	/// from the _rect fields.
	/// </summary>
	public RectangleF DragRect = new System.Drawing.RectangleF(20,20,400,100);
	/// <summary>
	/// Eight 8x8 handle rectangles indexed clockwise from the top-left: 0 top-left, 1 top-middle, 2
	/// top-right, 3 right-middle, 4 bottom-right, 5 bottom-middle, 6 bottom-left, 7 left-middle.
	/// </summary>
	RectangleF[] Adornments = new System.Drawing.RectangleF[8];
        bool CheckZoom = true;

		/// <summary>
		/// Scale in percent of OrgImage; 100 is the original size.
		/// </summary>
		private int _zoom = 100;
		/// <summary>
		/// Rescales from OrgImage each time, so repeated zooms don't compound. With no image passed
		/// to Init, only the value is stored. The picture box grows to the image plus 20 so the
		/// 10-pixel margin surrounds it, and UpdateCrop then re-fits the rectangle to the current
		/// mode at the new size.
		/// </summary>
		public int Zoom
		{
			get
			{
				return _zoom;
			}
			set
			{
				_zoom = value;
				if(OrgImage!=null)
				{
					if(_zoom==100)pictureBox1.Image=OrgImage;
					pictureBox1.Image = ResizeImg(OrgImage,_zoom);
					DragRect.X = 10;
					DragRect.Y = 10;
					pictureBox1.Invalidate();
					pictureBox1.Width = pictureBox1.Image.Width + 20;
					pictureBox1.Height = pictureBox1.Image.Height + 20;
					CalcAdornments();
					UpdateCrop();
				}
			}
		}

		private string _fixmode = "1";
		/// <summary>
		/// Writes the mode key directly, which in the shown code is the only way to select "235",
		/// "23" or "32". It neither refits nor redraws, so a call to UpdateCrop has to follow.
		/// </summary>
		public string FixMode
		{
			get
			{
				return _fixmode;
			}
			set
			{
				_fixmode = value;
				mode = _fixmode;
			}
		}

		private bool _hideresize = false;
		/// <summary>
		/// When true, CalcAdornments builds no corner handles, only the EW or NS pair if enabled.
		/// Mouse resizing is then blocked unless one of those flags is set. Reads
		/// pictureBox1.Image, so an image must be showing.
		/// </summary>
		public bool HideResize
		{
			set
			{
				_hideresize = value;
				ClearAdorments();
				CalcAdornments();
				pictureBox1.Invalidate();

				pictureBox1.Width = pictureBox1.Image.Width + 20;
				pictureBox1.Height = pictureBox1.Image.Height + 20;
			}
		}

		private bool _hidealpha = false;
		/// <summary>
		/// Alpha 0 makes the shading around the rectangle invisible, while 60 gives a faint white
		/// veil. The brush color is changed in place, so RectBrush must already exist from Init.
		/// </summary>
		public bool HideAlpha
		{
			set
			{
				_hidealpha = value;

				if(_hidealpha)pColor = Color.FromArgb(0,255,255,255);
				else pColor = Color.FromArgb(60,255,255,255);

				RectBrush.Color = pColor;
				ClearAdorments();
				CalcAdornments();
				pictureBox1.Invalidate();
				pictureBox1.Width = pictureBox1.Image.Width + 20;
				pictureBox1.Height = pictureBox1.Image.Height + 20;
			}
		}

		private bool _fixsize = false;
		/// <summary>
		/// True locks the aspect ratio. CalcAdornments then keeps only the four corner handles, and
		/// MouseMove takes the ratio-preserving branch.
		/// </summary>
		public bool FixSize
		{
			set
			{
				_fixsize = value;
				ClearAdorments();
				CalcAdornments();
				pictureBox1.Invalidate();

				pictureBox1.Width = pictureBox1.Image.Width + 20;
				pictureBox1.Height = pictureBox1.Image.Height + 20;
			}
		}

		private int _fixsizewidth = 1;
		public int FixSizeWidth
		{
			set
			{
				_fixsizewidth = value;
				ClearAdorments();
				CalcAdornments();
				pictureBox1.Invalidate();
			}
		}
		private int _fixsizeheight = 1;
		public int FixSizeHeight
		{
			set
			{
				_fixsizeheight = value;
				ClearAdorments();
				CalcAdornments();
				pictureBox1.Invalidate();
			}
		}


		/// <summary>
		/// Hit-test and gesture state. MouseInRect and ActiveAdornment come from hover testing in
		/// MouseMove, MouseDown turns them into a drag or a resize, and MouseUp ends it.
		/// ActiveAdornment is -1 when no handle is under the pointer.
		/// </summary>
		Boolean MouseInRect = false;
		Boolean RectDragging = false;
		Boolean RectResizing = false;
		int ActiveAdornment = -1;
		/// <summary>
		/// Snapshot of DragRect taken at the start of a resize step, restored when the step would
		/// break a bound or the minimum size.
		/// </summary>
		float SaveX = 0;
		float SaveY = 0;
		float SaveWidth = 0;
		float SaveHeight = 0;
		Color pColor = Color.FromArgb(60,255,255,255);
		Pen[] LinePen = new Pen[0];
		/// <summary>
		/// Aspect key read by UpdateCrop and the fixed-ratio resize: "169", "43", "34", "11", "31",
		/// "13", "235", "23", "32" or "fullfree". The initial "1" matches no UpdateCrop branch, so
		/// DragRect is left as it is.
		/// </summary>
		string mode = "1";

		// Returns TRUE if inside legal bounds, FALSE otherwise.
		bool CheckBounds()
		{
			if((DragRect.Y+DragRect.Height) > pictureBox1.Image.Height + 10)return false;
			else return true;
		}

		/// <summary>
		/// Maps the handle index to a resize cursor. Corners get diagonal arrows (0 and 4 NW-SE, 2
		/// and 6 NE-SW) and middles get vertical or horizontal ones. The cursor stays unchanged
		/// when handles are hidden and neither edge flag is set.
		/// </summary>
		void SetAdornmentCursor()
		{
			if (ActiveAdornment == -1)
			{
				Cursor = Cursors.Default;
			}
			else
			{
				if (!_hideresize == true||EnableAdornEW==true||EnableAdornNS==true)
				{
					switch (ActiveAdornment)
					{
						case 0:
							Cursor = Cursors.SizeNWSE;
							break;
						case 1:
							Cursor = Cursors.SizeNS;
							break;
						case 2:
							Cursor = Cursors.SizeNESW;
							break;
						case 3:
							Cursor = Cursors.SizeWE;
							break;
						case 4:
							Cursor = Cursors.SizeNWSE;
							break;
						case 5:
							Cursor = Cursors.SizeNS;
							break;
						case 6:
							Cursor = Cursors.SizeNESW;
							break;
						case 7:
							Cursor = Cursors.SizeWE;
							break;
					}
				}
			}
		}

			/// <summary>
			/// Last pointer position in screen coordinates. Moves compare against it and reset it
			/// after each applied step, so deltas stay incremental.
			/// </summary>
			Point MousePos; 
		SolidBrush BackBrush; 
		SolidBrush RectBrush;


		/// <summary>
		/// Source image from Init; every zoom level is derived from it.
		/// </summary>
		private Image OrgImage = null;

		/// <summary>
		/// AreaMode makes ZoomUntil return at once; Azoom records whether ZoomUntil had to grow the
		/// image.
		/// </summary>
		private bool AreaMode = false;
		private bool Azoom = false;

		public CropFreeControl()
		{
			InitializeComponent();
		}

	    /// <summary>
	    /// Must be called once after construction and before any setter that reads the image or the
	    /// brushes. The picture box handlers are attached here, so mouse handling and painting
	    /// start only now. It copies the _rect fields into DragRect, creates the drawing objects
	    /// and raises ValueChange once through RefreshValues. Always returns true; a null image
	    /// leaves the picture and OrgImage unset.
	    /// </summary>
	    public bool Init(Image myimage)
	    {
	        pictureBox1.MouseDoubleClick += pictureBox1_MouseDoubleClick;
	        this.pictureBox1.Resize += new System.EventHandler(this.CropControl_Resize);
	        // DragRect takes the _rect values as they stand, so a RectX set before Init lands here
	        // without the margin its setter adds.
	        DragRect.Width = _rectwidth;
	        DragRect.Height = _rectheight;
	        DragRect.X = _rectX;
	        DragRect.Y = _rectY;
	        if (myimage != null)
	        {
	            pictureBox1.Image = myimage;
	            pictureBox1.Invalidate();
	            OrgImage = myimage;
	        }
	        pictureBox1.MouseDown += new MouseEventHandler(MainFormMouseDown);
	        pictureBox1.MouseUp += new MouseEventHandler(MainFormMouseUp);
	        pictureBox1.MouseMove += new MouseEventHandler(MainFormMouseMove);
	        pictureBox1.Paint += new PaintEventHandler(MainFormPaint);


	        // Pens and brushes are created here, so Paint and HideAlpha depend on Init having run.
	        // The black brush with alpha 120 darkens everything outside the rectangle.
	        Adornments = new RectangleF[8];
	        LinePen = new Pen[2];
	        BackBrush = new SolidBrush(Color.Transparent);
            pColor = Color.FromArgb(120,0,0,0);
	        RectBrush = new SolidBrush(pColor);

	        LinePen[0] = new Pen(Color.Silver, 2);
	        LinePen[1] = new Pen(Color.Silver, 2);
	        SetStyle(
	            ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
	            ControlStyles.DoubleBuffer, true);


	        // ClearAdorments right after CalcAdornments empties all handles, so none can be hit
	        // until the next CalcAdornments, for example from a drag or a mode change.
	        CalcAdornments();
	        ClearAdorments();
	        pictureBox1.Invalidate();
	        RefreshValues();


	        return true;
	    }

	    void CropControl_Resize(object sender, EventArgs e)
		{
            
		}

        void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
            if(OnOwnDoubleClick!=null)OnOwnDoubleClick(sender,e);
		}

		/// <summary>
		/// Same rescale as the Zoom setter, without redraw or refit, used by ZoomUntil. It moves
		/// the rectangle to the top-left margin corner but keeps its size.
		/// </summary>
		void DoZoom()
		{
			if(_zoom==100)pictureBox1.Image=OrgImage;
			pictureBox1.Image = ResizeImg(OrgImage,_zoom);
			DragRect.X = 10;
			DragRect.Y = 10;
			pictureBox1.Width = pictureBox1.Image.Width + 20;
			pictureBox1.Height = pictureBox1.Image.Height + 20;
		}

		public void SetAreaMode()
		{
			AreaMode = true;
		}

		/// <summary>
		/// Enlarges the image in 5-percent steps until DragRect at (10,10) fits inside it, then
		/// adds 20 percent more if any step was taken. Example: a 300-wide image at zoom 100 with a
		/// 400-wide rectangle. At 135 the image is 405 wide, but 400+10 exceeds that; at 140 it is
		/// 420 and fits, so the final zoom is 160.
		/// </summary>
		public void ZoomUntil()
		{
			if(AreaMode)return;
			while(true)
			{
				if(DragRect.Width > pictureBox1.Image.Width ||DragRect.Height > pictureBox1.Image.Height 
					||DragRect.Width + DragRect.X > pictureBox1.Image.Width ||DragRect.Height + DragRect.Y > pictureBox1.Image.Height     )
				{
					_zoom+=5;
					DoZoom();
					Azoom =true;
				}
				else
					break;
			}
			if(Azoom)
			{
				_zoom+=20;
				DoZoom();
			}
			Azoom = false;
			CalcAdornments();
			pictureBox1.Invalidate();
		}

		/// <summary>
		/// Fits the largest rectangle of the current ratio inside the shown image, centers it along
		/// the spare axis, then stores the result and notifies listeners. It first spans the full
		/// width and derives the height; if that height is too tall, it spans the full height and
		/// derives the width instead. Needs pictureBox1.Image set. The divisions are on floats, so
		/// nothing is rounded before RefreshValues.
		/// </summary>
		public void UpdateCrop()
		{
			if(mode=="fullfree")
			{
				DragRect.X = 10;
				DragRect.Y = 10;
				DragRect.Width = pictureBox1.Image.Width;
				DragRect.Height = pictureBox1.Image.Height;
			}
			// For a 900x600 image the width is 900 and the height 300, which fits, so X is 10 and
			// Y is (600-300)/2+10 = 160.
			if(mode=="31")
			{
				if(pictureBox1.Image.Width < pictureBox1.Image.Height)
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 3)*1;
					DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2) + 10;
				}
				else
				{
					DragRect.X = 0;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 3)*1;
					if(DragRect.Height > pictureBox1.Image.Height)
					{
						DragRect.Height = pictureBox1.Image.Height;
						DragRect.Y = 10;
						DragRect.Width = (DragRect.Height / 1)*3;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2) + 10;
					}
						
					else
					{
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2);
						DragRect.X = 10;
						DragRect.Y= ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
					}
				}
			}
			if(mode=="43")
			{
				if(pictureBox1.Image.Width < pictureBox1.Image.Height)
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 4)*3;
					// Example: a 300x400 image gives height 225 and Y = (400-225)/2 + 10.
					DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2) + 10;
				}
				else
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 4)*3;
					if(DragRect.Height > pictureBox1.Image.Height)
					{
						DragRect.Height = pictureBox1.Image.Height;
						DragRect.Y = 10;
						DragRect.Width = (DragRect.Height / 3)*4;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2) + 10;
					}						
					else
					{
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2);
						DragRect.X = 10;
						DragRect.Y= ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
					}
				}
			}
			// A portrait 3:4 frame starts from the full width and refits to the full height when
			// the derived height runs past the image. For 600x700, height 800 overflows, so the
			// height becomes 700, the width 525 and X (600-525)/2+10 = 47.5.
			if(mode=="34")
			{
				if(pictureBox1.Image.Width < pictureBox1.Image.Height)
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 3)*4;
					DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
					if(DragRect.Height + DragRect.Y > pictureBox1.Image.Height)
					{
						DragRect.Y = 10;
						DragRect.Height = pictureBox1.Image.Height;
						DragRect.Width = (DragRect.Height / 4)*3;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2) + 10;
					}
				}
				else
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 3)*4;
					if(DragRect.Height > pictureBox1.Image.Height)
					{
						DragRect.Height = pictureBox1.Image.Height;
						DragRect.Y = 10;
						DragRect.Width = (DragRect.Height / 4)*3;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2) + 10;
					}
					else
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2) + 10;		
				}
			}
			if(mode=="13")
			{
				if(pictureBox1.Image.Width < pictureBox1.Image.Height)
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 1)*3;
					DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
					if(DragRect.Height + DragRect.Y > pictureBox1.Image.Height)
					{
						DragRect.Y = 10;
						DragRect.Height = pictureBox1.Image.Height;
						DragRect.Width = (DragRect.Height / 3)*1;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2) + 10;
					}
				}
				else
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 1)*3;
					if(DragRect.Height > pictureBox1.Image.Height)
					{
						DragRect.Height = pictureBox1.Image.Height;
						DragRect.Y = 10;
						DragRect.Width = (DragRect.Height / 3)*1;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2) + 10;
					}
					else
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2) + 10;		
				}
			}
			if(mode=="169")
			{
				if(pictureBox1.Image.Width < pictureBox1.Image.Height)
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					// For a 600x800 portrait image, width 600 gives height 337.5 and Y
					// (800-337.5)/2+10 = 241.25.
					DragRect.Height = (DragRect.Width / 16)*9;
					DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
				}
				else
				{
					DragRect.X = 0;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 16)*9;
					// A 1600x600 image gives height 900, which is too tall. The height becomes
					// 600, the width 600/9*16 ≈ 1066.7 and X (1600-1066.7)/2+10 ≈ 276.7.
					if(DragRect.Height > pictureBox1.Image.Height)
					{
						DragRect.Height = pictureBox1.Image.Height;
						DragRect.Y = 10;
						DragRect.Width = (DragRect.Height / 9)*16;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2) + 10;
					}						
					else
					{
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2);
						DragRect.X = 10;
						DragRect.Y= ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
					}
				}
			}
			if(mode=="11")
			{
				if(pictureBox1.Image.Width < pictureBox1.Image.Height)
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = DragRect.Width;
					DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
				}
				else
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height= DragRect.Width;
					if(DragRect.Height > pictureBox1.Image.Height)
					{
						DragRect.Height= pictureBox1.Image.Height;
						DragRect.Y = 10;
						DragRect.Width = DragRect.Height;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
					}
					else
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
				}
			}
			// A 2.35:1 frame whose height is width/235*100, so a width of 940 gives a height of
			// 400.
			if(mode=="235")
			{
				if(pictureBox1.Image.Width < pictureBox1.Image.Height)
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 235)*100;
					DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
				}
				else
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 235)*100;
					if(DragRect.Height > pictureBox1.Image.Height)
					{
						DragRect.Height= pictureBox1.Image.Height;
						DragRect.Y = 10;
						DragRect.Width = (DragRect.Height / 100)*235;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
					}
					else
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
				}
			}
			if(mode=="23")
			{
				if(pictureBox1.Image.Width < pictureBox1.Image.Height)
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 3)*2;
					DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
				}
				else
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 3)*2;
					if(DragRect.Height > pictureBox1.Image.Height)
					{
						DragRect.Height= pictureBox1.Image.Height;
						DragRect.Y = 10;
						DragRect.Width = (DragRect.Height / 2)*3;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
					}
					else
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
				}
			}
			// A tall 2:3 frame built from the full height: the width is height/3*2. Only a frame
			// wider than the image falls back to the full width, with height width/2*3.
			if(mode=="32")
			{
				if(pictureBox1.Image.Width > pictureBox1.Image.Height)
				{
					DragRect.Y = 10;
					DragRect.Height= pictureBox1.Image.Height;
					DragRect.Width = (DragRect.Height / 3)*2;
					DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
				}
				else
				{
					DragRect.Y = 10;
					DragRect.Height= pictureBox1.Image.Height;
					DragRect.Width = (DragRect.Height / 3)*2;
					if(DragRect.Width > pictureBox1.Image.Width)
					{
						DragRect.Width= pictureBox1.Image.Width;
						DragRect.X = 10;
						DragRect.Height = (DragRect.Width / 2)*3;
						DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
					}
					else
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
				}
			}
			if(mode=="23")
			{
				if(pictureBox1.Image.Width < pictureBox1.Image.Height)
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 3)*2;
					DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height)/2)+10;
				}
				else
				{
					DragRect.X = 10;
					DragRect.Width = pictureBox1.Image.Width;
					DragRect.Height = (DragRect.Width / 3)*2;
					if(DragRect.Height > pictureBox1.Image.Height)
					{
						DragRect.Height= pictureBox1.Image.Height;
						DragRect.Y = 10;
						DragRect.Width = (DragRect.Height / 2)*3;
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
					}
					else
						DragRect.X = ((pictureBox1.Image.Width - DragRect.Width)/2)+10;
				}
			}

			// RefreshValues at the end replaces these with margin-free values, so RectX reads X
			// minus 10.
			_rectX = (int)DragRect.X;
			_rectY = (int)DragRect.Y;
			Console.WriteLine("hhh "+DragRect.Y);

			ClearAdorments();
			CalcAdornments();
			pictureBox1.Invalidate();
			RefreshValues();
		}
        
		/// <summary>
		/// A zero width disables a handle for hit testing, since RectangleF.Contains needs a
		/// positive width. The other fields of each entry are kept.
		/// </summary>
		void ClearAdorments()
		{
			try
			{
				Adornments[0].Width = 0;
				Adornments[1].Width = 0;
				Adornments[2].Width = 0;
				Adornments[3].Width = 0;
				Adornments[4].Width = 0;
				Adornments[5].Width = 0;
				Adornments[6].Width = 0;
				Adornments[7].Width = 0;
			}
			catch
			{
			}
		}

		// Calculate the bounds for each of 
		// the drag rectangle's adornments.
		void CalcAdornments()
		{
			// Each handle is an 8x8 square centered on a corner or edge midpoint of DragRect,
			// shifted by wAdjust and hAdjust into client coordinates. Edge midpoints are added
			// only when the ratio is free, because moving one edge alone would change the ratio.
			// Exceptions are swallowed, keeping whatever handles were built so far.
			try
			{
				ClearAdorments();

				if (!_hideresize)
				{
					Adornments[0] = new RectangleF(DragRect.X+wAdjust - 4, DragRect.Y+hAdjust - 4, 8, 8);

					if(_fixsize == false)
					Adornments[1] = new RectangleF(DragRect.X+wAdjust + DragRect.Width/2 - 4, DragRect.Y+hAdjust - 4, 8, 8);

					Adornments[2] = new RectangleF(DragRect.X+wAdjust + DragRect.Width - 4, DragRect.Y + hAdjust - 4, 8, 8);

					if(_fixsize == false)
					Adornments[3] = new RectangleF(DragRect.X+wAdjust + DragRect.Width - 4, DragRect.Y+hAdjust + DragRect.Height/2 - 4, 8, 8);

					Adornments[4] = new RectangleF(DragRect.X+wAdjust + DragRect.Width - 4, DragRect.Y+hAdjust + DragRect.Height - 4, 8, 8);

					if(_fixsize == false)
					Adornments[5] = new RectangleF(DragRect.X+wAdjust + DragRect.Width/2 - 4, DragRect.Y+hAdjust + DragRect.Height - 4, 8, 8);

					Adornments[6] = new RectangleF(DragRect.X+wAdjust - 4, DragRect.Y+hAdjust + DragRect.Height - 4, 8, 8);

					if(_fixsize == false)
					Adornments[7] = new RectangleF(DragRect.X+ wAdjust - 4, DragRect.Y+hAdjust + DragRect.Height/2 - 4, 8, 8);
				}
				else if (EnableAdornEW == true)
				{
					Adornments[3] = new RectangleF(DragRect.X + DragRect.Width - 4, DragRect.Y + DragRect.Height/2 - 4, 8, 8);
					Adornments[7] = new RectangleF(DragRect.X - 4, DragRect.Y + DragRect.Height/2 - 4, 8, 8);
				}
				else if (EnableAdornNS == true)
				{
					Adornments[1] = new RectangleF(DragRect.X +DragRect.Width/2- 4, DragRect.Y- 4, 8, 8);
					Adornments[5] = new RectangleF(DragRect.X + DragRect.Width/2 - 4, DragRect.Y + DragRect.Height - 4, 8, 8);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A press inside the rectangle but away from the handles starts a drag, and a press on a
		/// handle starts a resize. Both record the pointer in screen coordinates. Moves use only
		/// differences of points converted the same way, so the origin of the conversion cancels
		/// out.
		/// </summary>
		void MainFormMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (MouseInRect & ActiveAdornment == -1)
				{
					RectDragging = true;
					MousePos = new Point(e.X, e.Y);
					MousePos = this.PointToScreen(MousePos);
				}
				else if (!(ActiveAdornment == -1))
				{
					RectResizing = true;
					MousePos = new Point(e.X, e.Y);
					MousePos = this.PointToScreen(MousePos);
					Console.WriteLine("etetetet->"+MousePos);
				}
			}
		}

		void MainFormMouseMove(object sender, MouseEventArgs e)
		{
			// With the left button held this applies a drag or resize step. Otherwise it hit-tests
			// the pointer to pick the handle and cursor the next MouseDown will use.
			if (e.Button == MouseButtons.Left)
			{
				Point pt = new Point(e.X, e.Y);
				pt = this.PointToScreen(pt);

				if (RectDragging == true)
				{
					// Moves of 2 pixels or less on both axes are ignored and MousePos is kept, so
					// small moves add up until they pass the threshold.
					if (Math.Abs(pt.X - MousePos.X) > 2 | Math.Abs(pt.Y - MousePos.Y) > 2)
					{		
						DragRect.Offset(pt.X - MousePos.X, pt.Y - MousePos.Y);
						// Clamps the rectangle inside the margin box. X runs from 10 to the image
						// width minus the rectangle width plus 10, so 10 to 410 for a 600-wide
						// image and a 200-wide rectangle. A rectangle wider than the image pins to
						// 10.
						DragRect.X = System.Math.Max(10,System.Math.Min(DragRect.X, pictureBox1.Image.Width - DragRect.Width + 10));
						DragRect.Y = System.Math.Max(10,System.Math.Min(DragRect.Y, pictureBox1.Image.Height - DragRect.Height + 10));

						MousePos = new Point(e.X, e.Y);
						MousePos = this.PointToScreen(MousePos);
						CalcAdornments();
						pictureBox1.Invalidate();
						RefreshValues();
					}
				}
				else if (RectResizing == true & _hideresize == false||EnableAdornEW==true||EnableAdornNS==true)
				{
					if (!(ActiveAdornment == -1))
					{
						// Resize steps need more than 1 pixel of movement on either axis.
						if (Math.Abs(pt.X - MousePos.X) > 1 | Math.Abs(pt.Y - MousePos.Y) > 1)
						{
							if(_fixsize==true)
							{
								// Ratio-locked resizing, for corners only, since this mode has no
								// edge handles. Each case moves the dragged corner and derives the
								// other side from the ratio, so the opposite corner stays put. The
								// step is rolled back to the snapshot when the result crosses the
								// margin or drops under 20 pixels.
								switch (ActiveAdornment)
								{
									case 0:
										SaveX = DragRect.X;
										SaveY = DragRect.Y;
										SaveWidth = DragRect.Width;
										SaveHeight = DragRect.Height;
										// The top-left corner is driven by the vertical delta dy
										// alone: Y and X both move by dy and the height shrinks by
										// dy.
										DragRect.Y-= -pt.Y + MousePos.Y;
										DragRect.X-= -pt.Y + MousePos.Y;
										DragRect.Height -= pt.Y - MousePos.Y;

										if(mode=="13")
										{
											float diff = DragRect.Y - SaveY;
											DragRect.X += (diff/3)*1;
											DragRect.X -= diff;
											DragRect.Width = (DragRect.Height / 3)*1;
										}
										if(mode=="169")
										{
											// The mode blocks shift X by the change in width, so
											// the right edge holds. For 169 with dy 9, the height
											// drops 9, the width drops 16 and X ends 16 pixels
											// right of where it began.
											float diff = DragRect.Y - SaveY;
											DragRect.X += (diff/9)*16;
											DragRect.X -= diff;
											DragRect.Width =(DragRect.Height / 9)*16;
										}
										if(mode=="235")
										{
											float diff = DragRect.Y - SaveY;
											DragRect.X += (diff/100)*235;
											DragRect.X -= diff;
											DragRect.Width =(DragRect.Height / 100)*235;
										}
										if(mode=="23")
										{
											float diff = DragRect.Y - SaveY;
											DragRect.X += (diff/2)*3;
											DragRect.X -= diff;
											DragRect.Width =(DragRect.Height / 2)*3;
										}
										if(mode=="32")
										{
											float diff = DragRect.Y - SaveY;
											DragRect.X += (diff/3)*2;
											DragRect.X -= diff;
											DragRect.Width =(DragRect.Height / 3)*2;
										}
										if(mode=="31")
										{
											float diff = DragRect.Y - SaveY;
											DragRect.X += (diff/1)*3;
											DragRect.X -= diff;
											DragRect.Width =(DragRect.Height / 1)*3;
										}
										if(mode=="43")
										{
											float diff = DragRect.Y - SaveY;
											DragRect.X += (diff/3)*4;
											DragRect.X -= diff;
											DragRect.Width =(DragRect.Height / 3)*4;
										}
										else if(mode=="34")
										{
											float diff = DragRect.Y - SaveY;
											DragRect.X += (diff/4)*3;
											DragRect.X -= diff;
											DragRect.Width =(DragRect.Height / 4)*3;
										}
										else if(mode=="11")DragRect.Width = DragRect.Height;

										// Crossing the top or left margin snaps that side to 10
										// and restores the saved size. Otherwise, a height or
										// width under 20 restores the snapshot.
										if(DragRect.Y < 10 || DragRect.X < 10)
										{
											if(DragRect.X < 10)
											{
												DragRect.X = 10;
												DragRect.Width = SaveWidth;
												DragRect.Height = SaveHeight;
												DragRect.Y = SaveY;
											}
											if(DragRect.Y < 10)
											{
												DragRect.Y = 10;
												DragRect.Height = SaveHeight;
												DragRect.Width = SaveWidth;
												DragRect.X = SaveX;
											}
										}
										else
										{
											if(DragRect.Height < 20)
											{
												DragRect.Height = 20;
												DragRect.Width = SaveWidth;
												DragRect.Y = SaveY;
												DragRect.X = SaveX;
											}
											if(DragRect.Width < 20)
											{
												DragRect.Width = 20;
												DragRect.Height = SaveHeight;
												DragRect.Y = SaveY;
												DragRect.X = SaveX;
											}
										}
										break;
									// Top-right: the height changes by minus dy and the width
									// follows the ratio, with Width = Height as the default for
									// keys without their own line. X stays, so the bottom-left
									// corner holds.
									case 2:
										SaveX = DragRect.X;
										SaveY = DragRect.Y;
										SaveWidth = DragRect.Width;
										SaveHeight = DragRect.Height;
										DragRect.Height -= pt.Y - MousePos.Y;
										DragRect.Width = DragRect.Height;
										if(mode=="43")DragRect.Width = (DragRect.Height / 3)*4;
										if(mode=="34")DragRect.Width = (DragRect.Height / 4)*3;
										if(mode=="31")DragRect.Width = (DragRect.Height / 1)*3;
										if(mode=="13")DragRect.Width = (DragRect.Height / 3)*1;
										if(mode=="169")DragRect.Width =(DragRect.Height / 9)*16;
										if(mode=="235")DragRect.Width =(DragRect.Height / 100)*235;
										if(mode=="23")DragRect.Width =(DragRect.Height / 2)*3;
										if(mode=="32")DragRect.Width =(DragRect.Height / 3)*2;

										DragRect.Y-= -pt.Y + MousePos.Y;

										// Rolls back when the top passes the margin or the right
										// edge passes the image width plus 10.
										if(DragRect.Y < 10 || DragRect.X + DragRect.Width > pictureBox1.Image.Width + 10)
										{
											if(DragRect.X + DragRect.Width > pictureBox1.Image.Width + 10)
											{
												DragRect.Height = SaveHeight;
												DragRect.Width = SaveWidth;
												DragRect.X = SaveX;
												DragRect.Y = SaveY;
											}
											if(DragRect.Y < 10)
											{
												DragRect.Y = 10;
												DragRect.Height = SaveHeight;
												DragRect.Width = SaveWidth;
												DragRect.X = SaveX;
											}
										}
										else
										{
											if(DragRect.Height < 20)
											{
												DragRect.Height = 20;
												DragRect.Width = SaveWidth;
												DragRect.Y = SaveY;
												DragRect.X = SaveX;
											}
											if(DragRect.Width < 20)
											{
												DragRect.Width = 20;
												DragRect.Height = SaveHeight;
												DragRect.Y = SaveY;
												DragRect.X = SaveX;
											}
										}
										break;
									// Bottom-left is driven by the horizontal delta. X moves by
									// dx, the width shrinks by dx and the height follows the ratio
									// with Y fixed, so the top-right corner holds.
									case 6:
										Console.WriteLine("111-->"+pt);
										SaveX = DragRect.X;
										SaveY = DragRect.Y;
										SaveWidth = DragRect.Width;
										SaveHeight = DragRect.Height;
										DragRect.X-= -pt.X + MousePos.X;
										DragRect.Y = SaveY;
										Console.WriteLine("123-->"+DragRect);
										Console.WriteLine("222-->"+MousePos);
										DragRect.Width -= pt.X - MousePos.X;
										if(mode=="43")DragRect.Height = (DragRect.Width / 4)*3;
										if(mode=="34")DragRect.Height = (DragRect.Width / 3)*4;
										if(mode=="31")DragRect.Height = (DragRect.Width / 3)*1;
										if(mode=="13")DragRect.Height = (DragRect.Width / 1)*3;
										if(mode=="169")
										{
											
											DragRect.Height =(DragRect.Width / 16)*9;
										}
										if(mode=="235")DragRect.Height = (DragRect.Width / 235)*100;
										if(mode=="23")DragRect.Height = (DragRect.Width / 3)*2;
										if(mode=="32")DragRect.Height = (DragRect.Width / 2)*3;
										
										if(mode=="11")DragRect.Height = DragRect.Width;

										if(DragRect.X < 10 || DragRect.Y + DragRect.Height  > pictureBox1.Image.Height + 10)
										{
											Console.WriteLine("XXX-->"+MousePos);
											if(DragRect.X<10)
											{
												DragRect.X = 10;
												DragRect.Width = SaveWidth;
												DragRect.Height = SaveHeight;
												DragRect.Y = SaveY;
											}
											if(DragRect.Y + DragRect.Height > pictureBox1.Image.Height+10)
											{
												Console.WriteLine("X11XX-->"+MousePos);
												DragRect.Y = SaveY;
												DragRect.Height = SaveHeight;
												DragRect.Width = SaveWidth;
												DragRect.X = SaveX;
												Console.WriteLine("X333XX-->"+DragRect.Y);
												Console.WriteLine("X5555XX-->"+DragRect.Height);
											}
										}
										else
										{
											if(DragRect.Height < 20)
											{
												DragRect.Height = 20;
												DragRect.Width = SaveWidth;
												DragRect.Y = SaveY;
												DragRect.X = SaveX;
											}
											if(DragRect.Width < 20)
											{
												DragRect.Width = 20;
												DragRect.Height = SaveHeight;
												DragRect.Y = SaveY;
												DragRect.X = SaveX;
											}
										}
										break;
									// Bottom-right grows the width by the vertical delta and
									// derives the height, keeping the top-left corner. In 43, a
									// 12-pixel downward move turns 400x300 into 412x309.
									case 4:
										SaveX = DragRect.X;
										SaveY = DragRect.Y;
										SaveWidth = DragRect.Width;
										SaveHeight = DragRect.Height;
										DragRect.Width += pt.Y - MousePos.Y;
										DragRect.Height = DragRect.Width;
										if(mode=="43")DragRect.Height = (DragRect.Width / 4)*3;
										if(mode=="34")DragRect.Height = (DragRect.Width / 3)*4;
										if(mode=="13")DragRect.Height = (DragRect.Width / 1)*3;
										if(mode=="31")DragRect.Height = (DragRect.Width / 3)*1;
										if(mode=="169")DragRect.Height = (DragRect.Width / 16)*9;
										if(mode=="235")DragRect.Height = (DragRect.Width / 235)*100;
										if(mode=="23")DragRect.Height = (DragRect.Width / 3)*2;
										if(mode=="32")DragRect.Height = (DragRect.Width / 2)*3;
										if(mode=="11")DragRect.Height = DragRect.Width;

										if(DragRect.X + DragRect.Width  > pictureBox1.Image.Width + 10 || DragRect.Y + DragRect.Height  > pictureBox1.Image.Height + 10)
										{
											DragRect.Y = SaveY;
											DragRect.Height = SaveHeight;
											DragRect.Width = SaveWidth;
											DragRect.X = SaveX;
										}
										else
										{
											if(DragRect.Height < 20)
											{
												DragRect.Height = 20;
												DragRect.Width = SaveWidth;
												DragRect.Y = SaveY;
												DragRect.X = SaveX;
											}
											if(DragRect.Width < 20)
											{
												DragRect.Width = 20;
												DragRect.Height = SaveHeight;
												DragRect.Y = SaveY;
												DragRect.X = SaveX;
											}
										}
										break;
								}
							}
							else if (_fixsize == false)
							{
								// Free resizing: edges move independently. Each is clamped to the
								// margin, or restored from the snapshot when it would fall under
								// its minimum.
								switch (ActiveAdornment)
								{
									case 0:
										SaveX = DragRect.X;
										SaveY = DragRect.Y;
										SaveWidth = DragRect.Width;
										SaveHeight = DragRect.Height;
										DragRect.Y -= -pt.Y + MousePos.Y;

										// When the top hits the margin, Y is pinned to 10 and the
										// rest of the step is dropped. That includes the
										// horizontal part, because the X update sits inside this
										// else.
										if(DragRect.Y < 10)
										{
											DragRect.Y = 10;
										}
										else
										{
											DragRect.Height -= pt.Y - MousePos.Y;
											if (DragRect.Height < 20)
											{
												DragRect.Height = SaveHeight;
												DragRect.Width = SaveWidth;
												DragRect.X = SaveX;
												DragRect.Y = SaveY;
									
											}
											else
											{		
												if(DragRect.Y < 10)
												{
													DragRect.Y = 10;
												}
												else
												{
												}
											}
											DragRect.X -= -pt.X + MousePos.X;
											if(DragRect.X < 10)
											{
												DragRect.X = 10;
											}
											else
											{
												DragRect.Width -= pt.X - MousePos.X;
												if (DragRect.Width < 20)
												{
													DragRect.Height = SaveHeight;
													DragRect.Width = SaveWidth;
													DragRect.X = SaveX;
													DragRect.Y = SaveY;
												}
												else
												{
													if(DragRect.X < 10)
													{
														DragRect.X = 10;
													}
													else
													{
													}
												}
											}
										}
										break;
									case 1:
										SaveX = DragRect.X;
										SaveY = DragRect.Y;
										SaveWidth = DragRect.Width;
										SaveHeight = DragRect.Height;
										DragRect.Y -= -pt.Y + MousePos.Y;
										if(DragRect.Y < 10)
										{
											DragRect.Y = 10;
										}
										else
										{
											DragRect.Height -= pt.Y - MousePos.Y;
											if (DragRect.Height < 20)
											{
												DragRect.Height = SaveHeight;
												DragRect.Width = SaveWidth;
												DragRect.X = SaveX;
												DragRect.Y = SaveY;
											}
											else
											{		
												if(DragRect.Y < 10)
												{
													DragRect.Y = 10;
												}
												else
												{
												}
											}
										}
										break;
									case 2:
										SaveX = DragRect.X;
										SaveY = DragRect.Y;
										SaveWidth = DragRect.Width;
										SaveHeight = DragRect.Height;
										DragRect.Y -= -pt.Y + MousePos.Y;
										if(DragRect.Y < 10)
										{
											DragRect.Y = 10;
										}
										else
										{
											DragRect.Height -= pt.Y - MousePos.Y;
											if (DragRect.Height < 20)
											{
												DragRect.Height = SaveHeight;
												DragRect.Width = SaveWidth;
												DragRect.X = SaveX;
												DragRect.Y = SaveY;
											}
											else
											{		
												if(DragRect.Y < 10)
												{
													DragRect.Y = 10;
												}
												else
												{
												}
											}
											// The right edge is capped at the image width plus 10.
											// X 60 on a 500-wide image allows at most 500-(60-10)
											// = 450; otherwise the width is kept at 30 or more.
											DragRect.Width += pt.X - MousePos.X;
											if(DragRect.Width + DragRect.X > pictureBox1.Image.Width+10)
											{
												DragRect.Width = pictureBox1.Image.Width - (DragRect.X-10);
											}
											else
											{
												DragRect.Width = Math.Max(30,DragRect.Width);
											}
										}
										break;
									// Right edge only, with a 40-pixel minimum width. No snapshot
									// is taken because nothing is restored.
									case 3:
										DragRect.Width += pt.X - MousePos.X;
										if(DragRect.Width + DragRect.X > pictureBox1.Image.Width+10)
										{
											DragRect.Width = pictureBox1.Image.Width - (DragRect.X-10);
										}
										else
										{
											DragRect.Width = Math.Max(40,DragRect.Width);
										}
										break;
									// Bottom-right: the height is adjusted only when the width
									// stayed inside the image on this step.
									case 4:
										DragRect.Width += pt.X - MousePos.X;
										if(DragRect.Width + DragRect.X > pictureBox1.Image.Width+10)
										{
											DragRect.Width = pictureBox1.Image.Width - (DragRect.X-10);
										}
										else
										{
											DragRect.Width = Math.Max(20,DragRect.Width);
											DragRect.Height += pt.Y - MousePos.Y;
											if(DragRect.Height + DragRect.Y  > pictureBox1.Image.Height + 10)
											{
												DragRect.Height = pictureBox1.Image.Height - (DragRect.Y-10);
											}
											else
												DragRect.Height = Math.Max(20,DragRect.Height);

										}
										break;
									// Bottom edge only, capped at the image height plus 10, with a
									// 20-pixel minimum.
									case 5:
									{
										DragRect.Height += pt.Y - MousePos.Y;
										if(DragRect.Height + DragRect.Y  > pictureBox1.Image.Height + 10)
										{
											DragRect.Height = pictureBox1.Image.Height - (DragRect.Y-10);
										}
										else
											DragRect.Height = Math.Max(20,DragRect.Height);
									}
										break;
									// Bottom-left: the bottom edge moves first, and the left edge
									// moves only when the bottom stayed inside the image.
									case 6:
										SaveX = DragRect.X;
										SaveY = DragRect.Y;
										SaveWidth = DragRect.Width;
										SaveHeight = DragRect.Height;

										DragRect.Height += pt.Y - MousePos.Y;
										if(DragRect.Height + DragRect.Y  > pictureBox1.Image.Height + 10)
										{
											DragRect.Height = pictureBox1.Image.Height - (DragRect.Y-10);
										}
										else
										{
											DragRect.Height = Math.Max(20,DragRect.Height);
											DragRect.X -= -pt.X + MousePos.X;
											if(DragRect.X < 10)
											{
												DragRect.X = 10;
											}
											else
											{
												DragRect.Width -= pt.X - MousePos.X;
												if (DragRect.Width < 20)
												{
													DragRect.Width = SaveWidth;
													DragRect.X = SaveX;
													DragRect.Y = SaveY;
												}
												else
												{
													if(DragRect.X < 10)
													{
														DragRect.X = 10;
													}
													else
													{
													}
												}
											}
										}
										break;
									// Left edge: X follows dx and the width shrinks by the same
									// amount, so the right edge stays. A width under 20 restores
									// the snapshot.
									case 7:
										SaveX = DragRect.X;
										SaveY = DragRect.Y;
										SaveWidth = DragRect.Width;
										SaveHeight = DragRect.Height;
										DragRect.X -= -pt.X + MousePos.X;
										if(DragRect.X < 10)
										{
											DragRect.X = 10;
										}
										else
										{
											DragRect.Width -= pt.X - MousePos.X;
											if (DragRect.Width < 20)
											{
												DragRect.Width = SaveWidth;
												DragRect.X = SaveX;
												DragRect.Y = SaveY;
											}
											else
											{
												if(DragRect.X < 10)
												{
													DragRect.X = 10;
												}
												else
												{
												}
											}
										}
										break;
								}
							}
							// Resetting MousePos after every applied step makes the next delta
							// relative to this move.
							MousePos = new Point(e.X, e.Y);
							MousePos = this.PointToScreen(MousePos);

							CalcAdornments();
							pictureBox1.Invalidate();
							RefreshValues();
						}
					}
				}
			}
			else
			{
				// Hover test. Handles are checked first in index order, and the first one
				// containing the point wins and ends the method. Then the rectangle body, shifted
				// into client coordinates, is checked and shows the move cursor.
				MouseInRect = false;
				ActiveAdornment = -1;

				RectangleF tmpRect = new RectangleF();
				int i = 0;
				foreach (RectangleF Adornment in Adornments)
				{
					tmpRect = Adornment;
					if (tmpRect.Contains(e.X, e.Y))
					{
						MouseInRect = true;
						ActiveAdornment = i;
						SetAdornmentCursor();
						pictureBox1.Invalidate(true);
						return;
					}
					i++;
				}
	
				RectangleF tmpdragrect = DragRect;

				tmpdragrect.X +=wAdjust;
				tmpdragrect.Y +=hAdjust;

				if (tmpdragrect.Contains(e.X, e.Y))
				{
					MouseInRect = true;
					if(Cursor != Cursors.SizeAll)Cursor = Cursors.SizeAll;
					pictureBox1.Invalidate(true);
				}
				else
					Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// Ends any drag or resize. Hover state stays until the next move without a button tests it
		/// again.
		/// </summary>
		void MainFormMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if(this.Cursor == Cursors.Hand)this.Cursor = Cursors.SizeAll;
				RectDragging = false;
				RectResizing = false;
			}
			pictureBox1.Invalidate();
		}

		/// <summary>
		/// Shades four strips around the rectangle with RectBrush, then outlines it and draws the
		/// handles. Everything is in margin coordinates shifted by wAdjust and hAdjust. Needs
		/// pictureBox1.Image set and the brush and pens from Init.
		/// </summary>
		void MainFormPaint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			if(!MouseInRect)
			{
				// The strips are left of the rectangle at full height, above and below it at its
				// width, and right of it at full height. For a 600x400 image and DragRect
				// (110,60,200,100): the left strip is 100 wide, the top strip 50 high, the right
				// strip starts at 310 and is 300 wide, and the bottom strip starts at 160 and is
				// 250 high. The strips end at 610 and 410.
				g.FillRectangle(RectBrush, wAdjust+10,10+hAdjust,DragRect.X-10,pictureBox1.Image.Height       );
				g.FillRectangle(RectBrush, DragRect.X+wAdjust,10+hAdjust,DragRect.Width,DragRect.Y-10);
				g.FillRectangle(RectBrush, DragRect.Width+DragRect.X+wAdjust,10+hAdjust,pictureBox1.Image.Width - (DragRect.Width+DragRect.X) + 10,pictureBox1.Image.Height  );
				g.FillRectangle(RectBrush, DragRect.X+wAdjust,DragRect.Height+DragRect.Y+hAdjust,DragRect.Width,pictureBox1.Image.Height - (DragRect.Y + DragRect.Height) + 10);

				g.DrawRectangle(LinePen[0], DragRect.X+wAdjust,DragRect.Y+hAdjust,DragRect.Width,DragRect.Height);
				g.DrawRectangle(LinePen[1], DragRect.X + wAdjust, DragRect.Y + hAdjust, DragRect.Width, DragRect.Height);
				g.FillRectangles(Brushes.White, Adornments);
				g.DrawRectangles(Pens.Black, Adornments);
			}
			else
			{
				g.FillRectangle(RectBrush, wAdjust+10,10+hAdjust,DragRect.X-10,pictureBox1.Image.Height       );
				g.FillRectangle(RectBrush, DragRect.X+wAdjust,10+hAdjust,DragRect.Width,DragRect.Y-10);
				g.FillRectangle(RectBrush, DragRect.Width+DragRect.X+wAdjust,10+hAdjust,pictureBox1.Image.Width - (DragRect.Width+DragRect.X) + 10,pictureBox1.Image.Height  );
				g.FillRectangle(RectBrush, DragRect.X+wAdjust,DragRect.Height+DragRect.Y+hAdjust,DragRect.Width,pictureBox1.Image.Height - (DragRect.Y + DragRect.Height) + 10);
			
				g.DrawRectangle(LinePen[0], DragRect.X+wAdjust,DragRect.Y+hAdjust,DragRect.Width,DragRect.Height);
				g.DrawRectangle(LinePen[1], DragRect.X + wAdjust, DragRect.Y + hAdjust, DragRect.Width, DragRect.Height);
				g.FillRectangles(Brushes.White, Adornments);
				g.DrawRectangles(Pens.Black, Adornments);
			}
		}

		/// <summary>
		/// Copies DragRect back into the public fields, taking the margin off X and Y, then raises
		/// ValueChange with DragRect as it stands. Convert.ToInt16 rounds to nearest and throws
		/// OverflowException outside -32768 to 32767.
		/// </summary>
		public void RefreshValues()
		{
			_rectheight = Convert.ToInt16(DragRect.Height);
			_rectwidth = Convert.ToInt16(DragRect.Width);
			_rectX = Convert.ToInt16(DragRect.X)-10;
			_rectY  = Convert.ToInt16(DragRect.Y)-10;
			if(ValueChange!=null)
			{
				CropDataArgs dargs = new CropDataArgs();
				dargs.DrawRectangle = DragRect;
				ValueChange(this,dargs);
			}
		}
		
		/// <summary>
		/// Returns a new bitmap scaled by an integer percentage with high-quality bicubic sampling,
		/// or null for a null image. Sizes use integer arithmetic: 640x480 at 150 gives 960x720,
		/// and a width of 333 at 50 gives 166. A result of 0 in either dimension makes the Bitmap
		/// constructor throw.
		/// </summary>
		public Image ResizeImg(Image img, int percentage)
		{
			if (img != null)
			{
				int origWidth = img.Width;
				int origHeight = img.Height;

				int destWidth = (origWidth * percentage) / 100;
				int destHeight = (origHeight * percentage) / 100;

				Bitmap bmp = new Bitmap(destWidth, destHeight);
				Graphics graph = Graphics.FromImage(bmp);
				graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				graph.DrawImage(img, 0, 0, destWidth, destHeight);
				graph.Dispose();
				return bmp;
			}
			else return null;
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{




		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{

		}
	}

}
