using System.Collections;

namespace Formular
{
    /// <summary>
    /// One form as the editor builds it: the mail, layout and language settings of the properties,
    /// style and language tabs, and the elements in FrxData. A row of the element list keeps the
    /// index of its element in FrxData as its Name; a deleted row leaves its element in FrxData.
    /// Saved to the paragraph's CsvFile by Lib.SaveForm, read back by the editor's InitItems.
    /// </summary>
    public class FormData
    {
        public string Sender { get; set; } = "";
        public string SenderName { get; set; } = "";
        public string Receiver { get; set; } = "";
        public string Subject { get; set; } = "";
        /// <summary>0 left of the field, 1 above it, 2 inside it.</summary>
        public int LabelPosition { get; set; } = 0;
        public bool Centering { get; set; } = false;
        /// <summary>A "*" is added to the labels of required fields.</summary>
        public bool AddRequired { get; set; } = true;
        /// <summary>A vCard of the sender goes with the mail; the fields' VCard values map them into it.</summary>
        public bool VCard { get; set; } = false;
        public int VCardFormat { get; set; } = 0;
        public string FormWidth { get; set; } = "100%";
        public string FieldWidth { get; set; } = "100%";
        public string LabelWidth { get; set; } = "30%";
        public string FieldsetMargin { get; set; } = "10";
        public string FieldPadding { get; set; } = "4";
        public string InputHeight { get; set; } = "30";
        public string SelectHeight { get; set; } = "30";
        /// <summary>The texts the form shows to visitors, one "key=value" a line (language tab).</summary>
        public string LangTexts { get; set; } = "";

        public ArrayList FrxData { get; set; } = new ArrayList();
    }

    /// <summary>A field the visitor fills: its label, the name it is sent under, and whether it must be filled.</summary>
    public class FormField
    {
        public string Label { get; set; } = "";
        public string ServerVar { get; set; } = "";
        public bool ChkRequired { get; set; } = false;
        /// <summary>The message shown when the field is missing or wrong.</summary>
        public string ErrorText { get; set; } = "";
    }

    /// <summary>A field that can fill an entry of the sender's vCard: VCard is an index into the editor's list, 0 none.</summary>
    public class VCardField : FormField
    {
        public int VCard { get; set; } = 0;
    }

    public class InputText : VCardField { }

    public class InputMail : VCardField { }

    public class InputTextArea : FormField { }

    /// <summary>A single check box, e.g. a consent.</summary>
    public class InputSimpleCheck : FormField { }

    public class InputFile : FormField { }

    public class CountrySelectBox : VCardField { }

    /// <summary>A drop-down list; Items holds its entries, one a line.</summary>
    public class InputSelectBox : VCardField
    {
        public string Items { get; set; } = "";
    }

    /// <summary>A group of radio buttons; Items holds their texts, one a line.</summary>
    public class InputRadioBox : FormField
    {
        public string Items { get; set; } = "";
    }

    /// <summary>The visitor picks whom the mail goes to; Items holds "name;mail address", one a line.</summary>
    public class InputRecipientsSelector : FormField
    {
        public string Items { get; set; } = "";
    }

    public class InputHidden
    {
        public string ServerVar { get; set; } = "";
        public string DefaultValue { get; set; } = "";
    }

    /// <summary>Opens a group of fields under the legend Label; OrgImage is an image of the project's pool beside it.</summary>
    public class Fieldset
    {
        public string Label { get; set; } = "";
        public string OrgImage { get; set; } = "";
    }

    /// <summary>Style is a button class ("btn-primary"); DesignMode uses the design's own button instead.</summary>
    public class SubmitButton
    {
        public string Label { get; set; } = "";
        public string ServerVar { get; set; } = "submit";
        public string Style { get; set; } = "btn-primary";
        public bool DesignMode { get; set; } = false;
    }

    /// <summary>The spam check; its look is kept in FormularData (Captcha*).</summary>
    public class Captcha
    {
        public string Label { get; set; } = "";
        public string ErrorText { get; set; } = "";
    }

    /// <summary>A text between the fields: Label is the text, ServerVar its name in the form.</summary>
    public class Comment
    {
        public string Label { get; set; } = "";
        public string ServerVar { get; set; } = "";
    }
}
