namespace Plugin.Table.Properties
{
    using System.ComponentModel.Design;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceB" +
        "uilder", "2.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Plugin.Table.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap _3
        {
            get
            {
                object obj = ResourceManager.GetObject("3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _4
        {
            get
            {
                object obj = ResourceManager.GetObject("4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _89
        {
            get
            {
                object obj = ResourceManager.GetObject("89", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _blank
        {
            get
            {
                object obj = ResourceManager.GetObject("_blank", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Annotation_New
        {
            get
            {
                object obj = ResourceManager.GetObject("Annotation_New", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap break_link
        {
            get
            {
                object obj = ResourceManager.GetObject("break_link", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap CopyHS
        {
            get
            {
                object obj = ResourceManager.GetObject("CopyHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap css
        {
            get
            {
                object obj = ResourceManager.GetObject("css", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap CutHS
        {
            get
            {
                object obj = ResourceManager.GetObject("CutHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap delete
        {
            get
            {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DocumentHS
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap down
        {
            get
            {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap edit_alignment_center_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("edit-alignment-center-icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap edit_vertical_alignment_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("edit-vertical-alignment-icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap edit_vertical_alignment_middle_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("edit-vertical-alignment-middle-icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap edit_vertical_alignment_top_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("edit-vertical-alignment-top-icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap EditTableHS
        {
            get
            {
                object obj = ResourceManager.GetObject("EditTableHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap EditTableHS1
        {
            get
            {
                object obj = ResourceManager.GetObject("EditTableHS1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Favorites
        {
            get
            {
                object obj = ResourceManager.GetObject("Favorites", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Folder_Open
        {
            get
            {
                object obj = ResourceManager.GetObject("Folder-Open", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Gear
        {
            get
            {
                object obj = ResourceManager.GetObject("Gear", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Help
        {
            get
            {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap HTMLPageHS
        {
            get
            {
                object obj = ResourceManager.GetObject("HTMLPageHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Add
        {
            get
            {
                object obj = ResourceManager.GetObject("Image-Add", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Del
        {
            get
            {
                object obj = ResourceManager.GetObject("Image-Del", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap InsertPictureHS
        {
            get
            {
                object obj = ResourceManager.GetObject("InsertPictureHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap link
        {
            get
            {
                object obj = ResourceManager.GetObject("link", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Mobile
        {
            get
            {
                object obj = ResourceManager.GetObject("Mobile", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap OrgChartHS
        {
            get
            {
                object obj = ResourceManager.GetObject("OrgChartHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Overlay_cancel
        {
            get
            {
                object obj = ResourceManager.GetObject("Overlay-cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PasteHS
        {
            get
            {
                object obj = ResourceManager.GetObject("PasteHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PortraitHS
        {
            get
            {
                object obj = ResourceManager.GetObject("PortraitHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap saveHS
        {
            get
            {
                object obj = ResourceManager.GetObject("saveHS", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap spalte_links_einfuegen
        {
            get
            {
                object obj = ResourceManager.GetObject("spalte-links-einfuegen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap spalte_loeschen
        {
            get
            {
                object obj = ResourceManager.GetObject("spalte-loeschen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap spalte_rechts_einfuegen
        {
            get
            {
                object obj = ResourceManager.GetObject("spalte-rechts-einfuegen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap square
        {
            get
            {
                object obj = ResourceManager.GetObject("square", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_align_justify_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("text-align-justify-icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_align_left_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("text-align-left-icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_align_right_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("text-align-right-icon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap up
        {
            get
            {
                object obj = ResourceManager.GetObject("up", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Wizard
        {
            get
            {
                object obj = ResourceManager.GetObject("Wizard", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap zeile_loeschen
        {
            get
            {
                object obj = ResourceManager.GetObject("zeile-loeschen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap zeile_oberhalb_einfuegen
        {
            get
            {
                object obj = ResourceManager.GetObject("zeile-oberhalb-einfuegen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap zeile_unterhalb_einfuegen
        {
            get
            {
                object obj = ResourceManager.GetObject("zeile-unterhalb-einfuegen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
