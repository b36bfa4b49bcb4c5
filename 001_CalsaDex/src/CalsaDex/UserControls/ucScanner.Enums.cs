using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Office.Interop.Outlook;
using Newtonsoft.Json;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        private sealed partial class df
        {
            public bool IsMatchingRow(DataRow tbl)
            {
                return FwTTwJCa4bh.DecryptString(tbl.Field<string>(3)) == Convert.ToString(qvbTwWjulf8.Yt7TwIxoxMO.Rows[tdFTwEbkl6X.DqdTwlWwiH2][""])
                    && FwTTwJCa4bh.DecryptString(tbl.Field<string>(4)) == Convert.ToString(qvbTwWjulf8.Yt7TwIxoxMO.Rows[tdFTwEbkl6X.DqdTwlWwiH2][""]);
            }
        }

        public enum ScanType
        {
            CompleteScan = 1,
            CustomScan = 2,
            IE = 0, FF = 1, OE = 2, Outlook = 3, FileSystem = 4, Registry = 5, Chrome = 7, ChromeCC = 8, Opera = 9, OperaCC = 10, Scan_Nao_Autorizado = 21
        }

        public enum AIPAction
        {
            Shred,
            ShredWithSecurity,
            Exclude,
            None,
            FreeClean
        }

        private enum CardColumn
        {
            [Description("")]
            Select = 0,
            [Description("Type")]
            Type = 1,
            [Description("Card Number")]
            CardNumber = 2,
            [Description("Card Number")]
            CardNumberMasked = 3,
            [Description("Card Owner")]
            CardOwner = 4,
            [Description("Expiration Date")]
            ExpirationDate = 5,
            [Description("DateModified")]
            DateModified = 6,
            [Description("Guid")]
            Guid = 7,
            [Description("")]
            Status = 8,
            [Description("TypeID")]
            TypeId = 9
        }

        private delegate void ItemsFoundCallback(int nItemFound, object[] itemFoundArray);

        private enum OutlookColumn
        {
            [Description("")]
            Select = 0,
            [Description("Type")]
            Type = 1,
            [Description("Value")]
            Value = 2,
            [Description("Value")]
            ValueMasked = 3,
            [Description("Name")]
            Name = 4,
            [Description("ProfileName")]
            ProfileName = 5,
            [Description("StoreId")]
            StoreId = 6,
            [Description("MailId")]
            MailId = 7,
            [Description("Sender")]
            Sender = 8,
            [Description("Receiver")]
            Receiver = 9,
            [Description("")]
            Status = 10,
            [Description("Subject")]
            Subject = 11,
            [Description("ReceivedDate")]
            ReceivedDate = 12,
            [Description("Folder")]
            Folder = 13,
            [Description("Attachment")]
            Attachment = 14,
            [Description("AttachmentFile")]
            AttachmentFile = 15,
            [Description("AttachmentIndex")]
            AttachmentIndex = 16,
            [Description("TypeID")]
            TypeId = 17
        }

        private enum CredentialColumnA
        {
            [Description("")]
            Select = 0,
            [Description("Location")]
            Location = 1,
            [Description("UserName")]
            UserName = 2,
            [Description("Password")]
            Password = 3,
            [Description("Password")]
            PasswordMasked = 4,
            [Description("")]
            Status = 5
        }

        private enum EmlMailColumn
        {
            [Description("")]
            Select = 0,
            [Description("")]
            Status = 1,
            [Description("Type")]
            Type = 2,
            [Description("Value")]
            Value = 3,
            [Description("Value")]
            ValueMasked = 4,
            [Description("Name")]
            Name = 5,
            [Description("ProfileName")]
            ProfileName = 6,
            [Description("MailId")]
            MailId = 7,
            [Description("Sender")]
            Sender = 8,
            [Description("Receiver")]
            Receiver = 9,
            [Description("Subject")]
            Subject = 10,
            [Description("ReceivedDate")]
            ReceivedDate = 11,
            [Description("Folder")]
            Folder = 12,
            [Description("FullPath")]
            FullPath = 13,
            [Description("EmlIndex")]
            EmlIndex = 14,
            [Description("Attachment")]
            Attachment = 15,
            [Description("AttachmentFile")]
            AttachmentFile = 16
        }

        private enum BrowserPasswordColumn
        {
            [Description("")]
            Select = 0,
            [Description("BrowserType")]
            BrowserType = 5,
            [Description("File")]
            File = 1,
            [Description("UserName")]
            UserName = 2,
            [Description("Password")]
            Password = 3,
            [Description("Password")]
            PasswordMasked = 4,
            [Description("")]
            Status = 6
        }

        private enum BrowserPasswordGridColumn
        {
            [Description("")]
            Select = 0,
            [Description("")]
            Status = 1,
            [Description("BrowserType")]
            BrowserType = 2,
            [Description("File")]
            File = 3,
            [Description("UserName")]
            UserName = 4,
            [Description("Password")]
            Password = 5,
            [Description("Password")]
            PasswordMasked = 6
        }

        private delegate void ItemsFoundEventCallback(object sender, int nItemFound, object[] itemFoundArray);

        private enum FileColumn
        {
            [Description("")]
            Select = 0,
            [Description("Type")]
            Type = 1,
            [Description("Value")]
            Value = 2,
            [Description("Value")]
            ValueMasked = 3,
            [Description("Name")]
            Name = 4,
            [Description("FileName")]
            FileName = 5,
            [Description("FilePath")]
            FilePath = 6,
            [Description("")]
            Status = 7,
            [Description("TypeID")]
            TypeId = 8
        }

        private enum CardGridColumn
        {
            [Description("")]
            Select = 0,
            [Description("Type")]
            Type = 1,
            [Description("Card Number")]
            CardNumber = 2,
            [Description("Card Number")]
            CardNumberMasked = 3,
            [Description("Card Owner")]
            CardOwner = 4,
            [Description("Expiration Date")]
            ExpirationDate = 5,
            [Description("DateModified")]
            DateModified = 6,
            [Description("Guid")]
            Guid = 7,
            [Description("")]
            Status = 8,
            [Description("TypeID")]
            TypeId = 9
        }

        private enum ThunderbirdMailColumn
        {
            [Description("")]
            Select = 0,
            [Description("Type")]
            Type = 1,
            [Description("Value")]
            Value = 2,
            [Description("Value")]
            ValueMasked = 3,
            [Description("Name")]
            Name = 4,
            [Description("ProfileName")]
            ProfileName = 5,
            [Description("MailId")]
            MailId = 6,
            [Description("Sender")]
            Sender = 7,
            [Description("Receiver")]
            Receiver = 8,
            [Description("")]
            Status = 9,
            [Description("Subject")]
            Subject = 10,
            [Description("ReceivedDate")]
            ReceivedDate = 11,
            [Description("Folder")]
            Folder = 12,
            [Description("FullPath")]
            FullPath = 13,
            [Description("ThunderbirdMailIndex")]
            MailIndex = 14,
            [Description("ThunderbirdMailIndexLength")]
            MailIndexLength = 15,
            [Description("Attachment")]
            Attachment = 16,
            [Description("AttachmentFile")]
            AttachmentFile = 17
        }

        private enum CredentialColumnB
        {
            [Description("")]
            Select = 0,
            [Description("Location")]
            Location = 1,
            [Description("UserName")]
            UserName = 2,
            [Description("Password")]
            Password = 3,
            [Description("Password")]
            PasswordMasked = 4,
            [Description("")]
            Status = 5
        }

        private delegate void SetPictureBoxEnabledCallback(PictureBox pb, bool isEnabled);

        private enum RegistryColumn
        {
            [Description("")]
            Select = 0,
            [Description("Type")]
            Type = 1,
            [Description("Value")]
            Value = 2,
            [Description("Value")]
            ValueMasked = 3,
            [Description("Name")]
            Name = 4,
            [Description("RegistryKey")]
            RegistryKey = 5,
            [Description("ValueName")]
            ValueName = 6,
            [Description("ValueNameOriginal")]
            ValueNameOriginal = 7,
            [Description("")]
            Status = 8,
            [Description("TypeID")]
            TypeId = 9
        }

        private enum MailColumn
        {
            [Description("")]
            Select = 0,
            [Description("")]
            Status = 1,
            [Description("Type")]
            Type = 2,
            [Description("Value")]
            Value = 3,
            [Description("Value")]
            ValueMasked = 4,
            [Description("Name")]
            Name = 5,
            [Description("MailId")]
            MailId = 6,
            [Description("Sender")]
            Sender = 7,
            [Description("Receiver")]
            Receiver = 8,
            [Description("Subject")]
            Subject = 9,
            [Description("ReceivedDate")]
            ReceivedDate = 10,
            [Description("Folder")]
            Folder = 11,
            [Description("Attachment")]
            Attachment = 12,
            [Description("AttachmentFile")]
            AttachmentFile = 13
        }

        private enum CredentialColumnC
        {
            [Description("")]
            Select = 0,
            [Description("Location")]
            Location = 1,
            [Description("UserName")]
            UserName = 2,
            [Description("Password")]
            Password = 3,
            [Description("Password")]
            PasswordMasked = 4,
            [Description("")]
            Status = 5
        }
    }
}
