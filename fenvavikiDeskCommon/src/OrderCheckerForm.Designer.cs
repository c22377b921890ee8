using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using fenvavik;
using fenvavik.iDesk;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Data;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace fenvavik.iDesk.Common
{
    public partial class OrderCheckerForm : Form
    {
        /// <summary>
        /// Builds the tabbed grids bound to dsOrder; child grids use relation paths such as
        /// "ODJOBS.ODJOBSODFRAMESJOB", so renaming a relation empties that grid.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand31 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODFRAMESJOB", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1012 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1013 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FrameInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1014 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintsRequested");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1015 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductAdjust");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1016 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Image");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand32 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODJOBS", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1017 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1018 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1019 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaperSurfaceID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1020 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1021 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocalProductCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1022 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocalProductCodeDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1023 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1024 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobPriceAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1025 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListCount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1026 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WorkType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1027 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintsRequested");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1028 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintWidth");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1029 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintHeight");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1030 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductGroup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1031 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductAdjust");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1032 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BorderWidth");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1033 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BorderColor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1034 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusMessage");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1035 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobQuantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1036 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RenderMode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1037 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpoolFile");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1038 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintedSheets");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1039 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintedSheetSize");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1040 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocalVariantCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1041 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocalVariantCodeDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1042 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductInvoiceCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1043 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectTitle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1044 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectSubTitle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1045 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobWeight");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1046 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ODJOBSODFRAMESJOB");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand33 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODJOBSODFRAMESJOB", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1047 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1048 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FrameInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1049 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintsRequested");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1050 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductAdjust");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1051 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Image");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand34 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODORDERDATA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1052 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1053 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1054 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1055 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentMethodID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1056 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeliveryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1057 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1058 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1059 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1060 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1061 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IOFPath");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1062 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IOFVersion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1063 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerOrderNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1064 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDateAndTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1065 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderPriceAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1066 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderTaxAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1067 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderTaxDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1068 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NumberOfJobs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1069 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NumberOfFrames");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1070 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceptionDateAndTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1071 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductionOrderNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1072 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickOrSend");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1073 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusMessage");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1074 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProcessedDateAndTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1075 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Printed");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1076 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Paid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1077 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1078 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1079 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftwareID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1080 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MailSended");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1081 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointKey");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1082 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerOrderNumberCounter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1083 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerOrderNumberWeb");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1084 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MachineSessionID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1085 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PromotionCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1086 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PromotionDiscount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1087 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftwareVersion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1088 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EnvelopeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1089 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1090 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentDataID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1091 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ODORDERDATAODFRAMES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1092 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ODORDERDATAODJOBS");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand35 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODORDERDATAODFRAMES", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1093 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FrameID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1094 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1095 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FrameNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1096 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImageID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1097 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImageName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1098 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImageEncrypted");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1099 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SrcPath");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Image");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand36 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODORDERDATAODJOBS", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaperSurfaceID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocalProductCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocalProductCodeDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobPriceAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListCount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WorkType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintsRequested");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintWidth");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintHeight");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductGroup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductAdjust");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BorderWidth");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BorderColor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusMessage");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobQuantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1120 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RenderMode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1121 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SpoolFile");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1122 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintedSheets");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1123 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintedSheetSize");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1124 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocalVariantCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1125 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocalVariantCodeDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1126 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductInvoiceCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1127 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectTitle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectSubTitle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1129 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobWeight");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1130 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ODJOBSODFRAMESJOB");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand37 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODJOBSODFRAMESJOB", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1131 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1132 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FrameInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1133 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintsRequested");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1134 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductAdjust");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1135 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Image");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand38 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODFRAMES", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1136 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FrameID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1137 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1138 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FrameNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1139 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImageID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1140 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImageName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1141 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImageEncrypted");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1142 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SrcPath");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1143 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Image");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand39 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODCUSTOMERDATA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1144 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1145 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1146 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MachineID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1147 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1148 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerLogin");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1149 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerPassword");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1150 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerFirstName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerLastName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerCompanyName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerPostalCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerCity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerProvince");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerCountry");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerTelephoneNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerMobilNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerEmail");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerNIF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerLocked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerCredit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerBalance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1165 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1167 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1168 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1169 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifyLocked");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand40 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODDEALERDATA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1170 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1171 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdLaboratory");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1172 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MachineID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1173 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1174 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCompanyName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1175 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerChain");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1176 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerFirstName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1177 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerLastName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1178 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1179 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerPostalCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1180 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1181 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerProvince");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1182 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCountry");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1183 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerTelephoneNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1184 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerMobilNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1185 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerEmail");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1186 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerRoute");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1187 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerPromoURL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1188 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1189 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1190 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1191 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1192 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifyLocked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1193 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerTermsOfUse");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand41 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODPICKPOINTDATA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1194 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1195 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1196 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1197 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1198 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1199 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointPostalCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1200 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointCity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1201 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointProvince");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1202 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointCountry");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1203 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointTelephoneNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1204 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointMobilNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1205 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointEmail");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1206 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointKey");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1207 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointInstructions");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1208 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1209 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1210 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1211 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1212 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifyLocked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1213 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointRoute");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1214 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1215 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PickPointCurrency");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand42 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODDELIVERYMETHOD", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1216 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeliveryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1217 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1218 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeliveryDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1219 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeliveryTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1220 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeliveryCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1221 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeliveryCurrency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1222 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeliveryTrackNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1223 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1224 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1225 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1226 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1227 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifyLocked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1228 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeliveryName");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand43 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODBILLINGDATA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1229 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1230 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1231 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingFirstName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1232 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingLastName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1233 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingCompanyName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1234 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1235 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingPostalCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1236 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingCity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1237 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingProvince");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1238 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingCountry");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1239 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingTelephoneNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1240 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingMobilNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1241 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingEmail");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1242 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingCIF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1243 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingNIF");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand44 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODPAYMENTMETHOD", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1244 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1245 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1246 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentMethodDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1247 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentInstructions");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1248 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1249 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1250 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1251 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1252 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifyLocked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1253 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1254 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentCreditLimit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1255 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentRestrictSend");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1256 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentRestrictPick");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1257 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentDefaultPickSend");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand45 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODRECIPIENTDATA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1258 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1259 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1260 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientFirstName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1261 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientLastName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1262 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientCompanyName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1263 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1264 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientPostalCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1265 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientCity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1266 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientProvince");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1267 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientCountry");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1268 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientTelephoneNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1269 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientMobilNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1270 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientEmail");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1271 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecipientNIF");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand46 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODRETAILDATA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1272 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1273 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1274 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1275 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailCompanyName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1276 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailFirstName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1277 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailLastName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1278 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1279 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailPostalCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1280 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailCity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1281 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailProvince");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1282 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailCountry");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1283 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailTelephoneNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1284 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailMobilNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1285 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailEmail");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1286 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1287 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1288 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1289 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1290 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifyLocked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1291 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Locked");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand47 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODKIOSKDATA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1292 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1293 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1294 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1295 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskShopCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1296 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskTerminalCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1297 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskRoute");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1298 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskFirstName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1299 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskLastName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1300 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskNif");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1301 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskAddress");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1302 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskPostalCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1303 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskCity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1304 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskTelephoneNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1305 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskSoftVersion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1306 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskSoftLicense");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1307 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskComputerName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1308 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskComputerMac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1309 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1310 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1311 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1312 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1313 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifyLocked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1314 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1315 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskLogin");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1316 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskPassword");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1317 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskLocked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1318 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastConnectDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1319 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskActivationKey");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1320 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskDaysWithoutConnet");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1321 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskFTPLogin");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1322 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KioskFTPPassword");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand48 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ODPAYMENTDATA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1323 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentDataInternalID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1324 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RefNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1325 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1326 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountHolder");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1327 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountBankName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1328 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountBankCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1329 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreditCardNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1330 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreditCardHolder");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1331 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreditCardExpDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1332 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreditCardCCV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1333 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1334 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1335 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1336 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModifyUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1337 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifyLocked");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.pbFrameJobImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pbFrameImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.dgODJOBSODFRAMESJOB = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsOrder = new fenvavik.iDesk.Common.Data.DataSetOrder();
            this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.dgODJOBS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.dgODORDERDATA = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.dgODORDERDATAODFRAMES = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.dgCustomerData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dgDealerData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGrid5 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.dgODDELIVERYMETHOD = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dgODBILLINGDATA = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dgODPAYMENTMETHOD = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.dgODRECIPIENTDATA = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dgODRETAILDATA = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dgODKIOSKDATA = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.dgODPAYMENTDATA = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lvMessages = new System.Windows.Forms.ListView();
            this.Mensajes = new System.Windows.Forms.ColumnHeader();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
            this.ultraExpandableGroupBox3.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgODJOBSODFRAMESJOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
            this.ultraExpandableGroupBox2.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgODJOBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgODORDERDATA)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgODORDERDATAODFRAMES)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCustomerData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDealerData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid5)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgODDELIVERYMETHOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODBILLINGDATA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODPAYMENTMETHOD)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgODRECIPIENTDATA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODRETAILDATA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODKIOSKDATA)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgODPAYMENTDATA)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbFrameJobImage
            // 
            this.pbFrameJobImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbFrameJobImage.Location = new System.Drawing.Point(540, 324);
            this.pbFrameJobImage.Name = "pbFrameJobImage";
            this.pbFrameJobImage.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.pbFrameJobImage.TabIndex = 9;
            // 
            // pbFrameImage
            // 
            this.pbFrameImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbFrameImage.Location = new System.Drawing.Point(192, 120);
            this.pbFrameImage.Name = "pbFrameImage";
            this.pbFrameImage.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.pbFrameImage.TabIndex = 1;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel1);
            this.ultraTabPageControl1.Controls.Add(this.splitter1);
            this.ultraTabPageControl1.Controls.Add(this.ultraExpandableGroupBox1);
            this.ultraTabPageControl1.Controls.Add(this.pbFrameImage);
            this.ultraTabPageControl1.Controls.Add(this.pbFrameJobImage);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1180, 738);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitter2);
            this.panel1.Controls.Add(this.ultraExpandableGroupBox3);
            this.panel1.Controls.Add(this.ultraExpandableGroupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(371, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(809, 738);
            this.panel1.TabIndex = 8;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 280);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(809, 3);
            this.splitter2.TabIndex = 11;
            this.splitter2.TabStop = false;
            // 
            // ultraExpandableGroupBox3
            // 
            this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.ultraExpandableGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(0, 0);
            this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 280);
            this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
            this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(809, 458);
            this.ultraExpandableGroupBox3.SupportThemes = false;
            this.ultraExpandableGroupBox3.TabIndex = 10;
            this.ultraExpandableGroupBox3.Text = "Frames Job";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.dgODJOBSODFRAMESJOB);
            this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(803, 436);
            this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
            // 
            // dgODJOBSODFRAMESJOB
            // 
            this.dgODJOBSODFRAMESJOB.DataMember = "ODJOBS.ODJOBSODFRAMESJOB";
            this.dgODJOBSODFRAMESJOB.DataSource = this.dsOrder;
            ultraGridBand31.CardSettings.Style = Infragistics.Win.UltraWinGrid.CardStyle.Compressed;
            ultraGridColumn1012.Header.VisiblePosition = 0;
            ultraGridColumn1012.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1012.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1012.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(114, 0);
            ultraGridColumn1012.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1012.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1012.Width = 118;
            ultraGridColumn1013.Header.VisiblePosition = 1;
            ultraGridColumn1013.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1013.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1013.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(114, 0);
            ultraGridColumn1013.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(85, 0);
            ultraGridColumn1013.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1013.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1014.Header.VisiblePosition = 2;
            ultraGridColumn1014.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1014.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1014.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(114, 0);
            ultraGridColumn1014.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1014.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1015.Header.VisiblePosition = 3;
            ultraGridColumn1015.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1015.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1015.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(114, 0);
            ultraGridColumn1015.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(85, 0);
            ultraGridColumn1015.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1015.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1016.EditorControl = this.pbFrameJobImage;
            ultraGridColumn1016.Header.VisiblePosition = 4;
            ultraGridColumn1016.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
            ultraGridColumn1016.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1016.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1016.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(214, 110);
            ultraGridColumn1016.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(214, 0);
            ultraGridColumn1016.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn1016.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1016.Width = 163;
            ultraGridBand31.Columns.AddRange(new object[] {
            ultraGridColumn1012,
            ultraGridColumn1013,
            ultraGridColumn1014,
            ultraGridColumn1015,
            ultraGridColumn1016});
            ultraGridBand31.Override.MinRowHeight = 80;
            ultraGridBand31.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            this.dgODJOBSODFRAMESJOB.DisplayLayout.BandsSerializer.Add(ultraGridBand31);
            this.dgODJOBSODFRAMESJOB.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            this.dgODJOBSODFRAMESJOB.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            this.dgODJOBSODFRAMESJOB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgODJOBSODFRAMESJOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODJOBSODFRAMESJOB.Location = new System.Drawing.Point(0, 0);
            this.dgODJOBSODFRAMESJOB.Name = "dgODJOBSODFRAMESJOB";
            this.dgODJOBSODFRAMESJOB.Size = new System.Drawing.Size(803, 436);
            this.dgODJOBSODFRAMESJOB.TabIndex = 3;
            // 
            // dsOrder
            // 
            this.dsOrder.DataSetName = "DataSetOrder";
            this.dsOrder.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // ultraExpandableGroupBox2
            // 
            this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(128, 80);
            this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
            this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(809, 280);
            this.ultraExpandableGroupBox2.SupportThemes = false;
            this.ultraExpandableGroupBox2.TabIndex = 9;
            this.ultraExpandableGroupBox2.Text = "Jobs";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.dgODJOBS);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(803, 258);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // dgODJOBS
            // 
            this.dgODJOBS.DataMember = "ODJOBS";
            this.dgODJOBS.DataSource = this.dsOrder;
            ultraGridBand32.CardSettings.AutoFit = true;
            ultraGridBand32.CardSettings.Style = Infragistics.Win.UltraWinGrid.CardStyle.Compressed;
            ultraGridBand32.CardView = true;
            ultraGridColumn1017.Header.VisiblePosition = 0;
            ultraGridColumn1017.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Left;
            ultraGridColumn1017.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1017.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1017.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(59, 0);
            ultraGridColumn1017.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(44, 0);
            ultraGridColumn1017.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1017.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1018.Header.VisiblePosition = 1;
            ultraGridColumn1018.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Left;
            ultraGridColumn1018.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1018.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1018.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(54, 0);
            ultraGridColumn1018.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1018.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1019.Header.VisiblePosition = 2;
            ultraGridColumn1019.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1019.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1019.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(97, 0);
            ultraGridColumn1019.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(95, 0);
            ultraGridColumn1019.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1019.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1020.Header.VisiblePosition = 3;
            ultraGridColumn1020.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1020.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1020.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(58, 0);
            ultraGridColumn1020.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1020.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1021.Header.VisiblePosition = 4;
            ultraGridColumn1021.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1021.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1021.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(105, 0);
            ultraGridColumn1021.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(98, 0);
            ultraGridColumn1021.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1021.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1022.Header.VisiblePosition = 5;
            ultraGridColumn1022.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1022.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1022.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(116, 0);
            ultraGridColumn1022.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1022.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1023.Header.VisiblePosition = 6;
            ultraGridColumn1023.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1023.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1023.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(75, 0);
            ultraGridColumn1023.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(73, 0);
            ultraGridColumn1023.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1023.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1024.Header.VisiblePosition = 7;
            ultraGridColumn1024.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1024.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1024.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(97, 0);
            ultraGridColumn1024.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1024.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1025.Header.VisiblePosition = 8;
            ultraGridColumn1025.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1025.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1025.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 0);
            ultraGridColumn1025.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(62, 0);
            ultraGridColumn1025.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1025.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1026.Header.VisiblePosition = 9;
            ultraGridColumn1026.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1026.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1026.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(66, 0);
            ultraGridColumn1026.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1026.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1027.Header.VisiblePosition = 10;
            ultraGridColumn1027.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1027.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1027.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            ultraGridColumn1027.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(98, 0);
            ultraGridColumn1027.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1027.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1028.Header.VisiblePosition = 11;
            ultraGridColumn1028.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1028.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1028.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(67, 0);
            ultraGridColumn1028.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1028.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1029.Header.VisiblePosition = 12;
            ultraGridColumn1029.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1029.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1029.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(72, 0);
            ultraGridColumn1029.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(70, 0);
            ultraGridColumn1029.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1029.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1030.Header.VisiblePosition = 13;
            ultraGridColumn1030.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1030.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1030.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(85, 0);
            ultraGridColumn1030.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1030.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1031.Header.VisiblePosition = 14;
            ultraGridColumn1031.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1031.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1031.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            ultraGridColumn1031.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(85, 0);
            ultraGridColumn1031.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1031.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1032.Header.VisiblePosition = 15;
            ultraGridColumn1032.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1032.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1032.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(77, 0);
            ultraGridColumn1032.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1032.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1033.Header.VisiblePosition = 16;
            ultraGridColumn1033.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1033.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1033.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(77, 0);
            ultraGridColumn1033.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(75, 0);
            ultraGridColumn1033.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1033.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1034.Header.VisiblePosition = 17;
            ultraGridColumn1034.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1034.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1034.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(92, 0);
            ultraGridColumn1034.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1034.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1035.Header.VisiblePosition = 18;
            ultraGridColumn1035.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1035.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1035.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(77, 0);
            ultraGridColumn1035.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(75, 0);
            ultraGridColumn1035.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1035.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1036.Header.VisiblePosition = 19;
            ultraGridColumn1036.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1036.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1036.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(80, 0);
            ultraGridColumn1036.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1036.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1037.Header.VisiblePosition = 20;
            ultraGridColumn1037.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1037.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1037.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            ultraGridColumn1037.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(62, 0);
            ultraGridColumn1037.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1037.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1038.Header.VisiblePosition = 21;
            ultraGridColumn1038.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1038.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1038.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(85, 0);
            ultraGridColumn1038.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1038.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1039.Header.VisiblePosition = 22;
            ultraGridColumn1039.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1039.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1039.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(104, 0);
            ultraGridColumn1039.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(98, 0);
            ultraGridColumn1039.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1039.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1040.Header.VisiblePosition = 23;
            ultraGridColumn1040.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1040.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1040.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(104, 0);
            ultraGridColumn1040.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1040.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1041.Header.VisiblePosition = 24;
            ultraGridColumn1041.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1041.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1041.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(105, 0);
            ultraGridColumn1041.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(98, 0);
            ultraGridColumn1041.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1041.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1042.Header.VisiblePosition = 25;
            ultraGridColumn1042.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1042.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1042.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(116, 0);
            ultraGridColumn1042.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1042.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1043.Header.VisiblePosition = 26;
            ultraGridColumn1043.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1043.RowLayoutColumnInfo.OriginY = 28;
            ultraGridColumn1043.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            ultraGridColumn1043.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(71, 0);
            ultraGridColumn1043.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1043.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1044.Header.VisiblePosition = 27;
            ultraGridColumn1044.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1044.RowLayoutColumnInfo.OriginY = 28;
            ultraGridColumn1044.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(91, 0);
            ultraGridColumn1044.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1044.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1045.Header.VisiblePosition = 28;
            ultraGridColumn1045.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1045.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1045.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1045.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1046.Header.VisiblePosition = 29;
            ultraGridBand32.Columns.AddRange(new object[] {
            ultraGridColumn1017,
            ultraGridColumn1018,
            ultraGridColumn1019,
            ultraGridColumn1020,
            ultraGridColumn1021,
            ultraGridColumn1022,
            ultraGridColumn1023,
            ultraGridColumn1024,
            ultraGridColumn1025,
            ultraGridColumn1026,
            ultraGridColumn1027,
            ultraGridColumn1028,
            ultraGridColumn1029,
            ultraGridColumn1030,
            ultraGridColumn1031,
            ultraGridColumn1032,
            ultraGridColumn1033,
            ultraGridColumn1034,
            ultraGridColumn1035,
            ultraGridColumn1036,
            ultraGridColumn1037,
            ultraGridColumn1038,
            ultraGridColumn1039,
            ultraGridColumn1040,
            ultraGridColumn1041,
            ultraGridColumn1042,
            ultraGridColumn1043,
            ultraGridColumn1044,
            ultraGridColumn1045,
            ultraGridColumn1046});
            ultraGridBand32.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Both;
            ultraGridBand32.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Both;
            ultraGridBand32.UseRowLayout = true;
            ultraGridColumn1047.Header.VisiblePosition = 0;
            ultraGridColumn1048.Header.VisiblePosition = 1;
            ultraGridColumn1049.Header.VisiblePosition = 2;
            ultraGridColumn1050.Header.VisiblePosition = 3;
            ultraGridColumn1051.Header.VisiblePosition = 4;
            ultraGridBand33.Columns.AddRange(new object[] {
            ultraGridColumn1047,
            ultraGridColumn1048,
            ultraGridColumn1049,
            ultraGridColumn1050,
            ultraGridColumn1051});
            this.dgODJOBS.DisplayLayout.BandsSerializer.Add(ultraGridBand32);
            this.dgODJOBS.DisplayLayout.BandsSerializer.Add(ultraGridBand33);
            this.dgODJOBS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgODJOBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODJOBS.Location = new System.Drawing.Point(0, 0);
            this.dgODJOBS.Name = "dgODJOBS";
            this.dgODJOBS.Size = new System.Drawing.Size(803, 258);
            this.dgODJOBS.TabIndex = 3;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(368, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 738);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(0, 0);
            this.ultraExpandableGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExpandableGroupBox1.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomOnBorder;
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(368, 738);
            this.ultraExpandableGroupBox1.SupportThemes = false;
            this.ultraExpandableGroupBox1.TabIndex = 4;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.dgODORDERDATA);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(1, 1);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(348, 736);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // dgODORDERDATA
            // 
            this.dgODORDERDATA.DataMember = "ODORDERDATA";
            this.dgODORDERDATA.DataSource = this.dsOrder;
            ultraGridBand34.CardSettings.AutoFit = true;
            ultraGridBand34.CardView = true;
            ultraGridColumn1052.Header.VisiblePosition = 0;
            ultraGridColumn1052.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1052.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1053.Header.VisiblePosition = 1;
            ultraGridColumn1053.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1053.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1054.Header.VisiblePosition = 2;
            ultraGridColumn1054.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1054.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1055.Header.VisiblePosition = 3;
            ultraGridColumn1055.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1055.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1056.Header.VisiblePosition = 4;
            ultraGridColumn1056.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1056.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1057.Header.VisiblePosition = 5;
            ultraGridColumn1057.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1057.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1058.Header.VisiblePosition = 6;
            ultraGridColumn1058.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1058.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1059.Header.VisiblePosition = 7;
            ultraGridColumn1059.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1059.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1060.Header.VisiblePosition = 8;
            ultraGridColumn1060.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1060.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1061.Header.VisiblePosition = 9;
            ultraGridColumn1061.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1061.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1062.Header.VisiblePosition = 10;
            ultraGridColumn1062.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1062.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1063.Header.VisiblePosition = 11;
            ultraGridColumn1063.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1063.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1064.Header.VisiblePosition = 12;
            ultraGridColumn1064.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1064.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1065.Header.VisiblePosition = 13;
            ultraGridColumn1065.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1065.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1066.Header.VisiblePosition = 14;
            ultraGridColumn1066.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1066.RowLayoutColumnInfo.OriginY = 28;
            ultraGridColumn1067.Header.VisiblePosition = 15;
            ultraGridColumn1067.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1067.RowLayoutColumnInfo.OriginY = 30;
            ultraGridColumn1068.Header.VisiblePosition = 16;
            ultraGridColumn1068.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1068.RowLayoutColumnInfo.OriginY = 32;
            ultraGridColumn1069.Header.VisiblePosition = 17;
            ultraGridColumn1069.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1069.RowLayoutColumnInfo.OriginY = 34;
            ultraGridColumn1070.Header.VisiblePosition = 18;
            ultraGridColumn1070.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1070.RowLayoutColumnInfo.OriginY = 36;
            ultraGridColumn1071.Header.VisiblePosition = 19;
            ultraGridColumn1071.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1071.RowLayoutColumnInfo.OriginY = 38;
            ultraGridColumn1072.Header.VisiblePosition = 20;
            ultraGridColumn1072.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1072.RowLayoutColumnInfo.OriginY = 40;
            ultraGridColumn1073.Header.VisiblePosition = 21;
            ultraGridColumn1073.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1073.RowLayoutColumnInfo.OriginY = 42;
            ultraGridColumn1074.Header.VisiblePosition = 22;
            ultraGridColumn1074.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1074.RowLayoutColumnInfo.OriginY = 44;
            ultraGridColumn1075.Header.VisiblePosition = 23;
            ultraGridColumn1075.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1075.RowLayoutColumnInfo.OriginY = 46;
            ultraGridColumn1076.Header.VisiblePosition = 24;
            ultraGridColumn1076.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1076.RowLayoutColumnInfo.OriginY = 48;
            ultraGridColumn1077.Header.VisiblePosition = 25;
            ultraGridColumn1077.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1077.RowLayoutColumnInfo.OriginY = 50;
            ultraGridColumn1078.Header.VisiblePosition = 26;
            ultraGridColumn1078.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1078.RowLayoutColumnInfo.OriginY = 52;
            ultraGridColumn1079.Header.VisiblePosition = 27;
            ultraGridColumn1079.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1079.RowLayoutColumnInfo.OriginY = 54;
            ultraGridColumn1080.Header.VisiblePosition = 28;
            ultraGridColumn1080.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1080.RowLayoutColumnInfo.OriginY = 56;
            ultraGridColumn1081.Header.VisiblePosition = 29;
            ultraGridColumn1081.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1081.RowLayoutColumnInfo.OriginY = 58;
            ultraGridColumn1082.Header.VisiblePosition = 30;
            ultraGridColumn1082.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1082.RowLayoutColumnInfo.OriginY = 60;
            ultraGridColumn1083.Header.VisiblePosition = 31;
            ultraGridColumn1083.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1083.RowLayoutColumnInfo.OriginY = 62;
            ultraGridColumn1084.Header.VisiblePosition = 32;
            ultraGridColumn1084.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1084.RowLayoutColumnInfo.OriginY = 64;
            ultraGridColumn1085.Header.VisiblePosition = 33;
            ultraGridColumn1085.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1085.RowLayoutColumnInfo.OriginY = 66;
            ultraGridColumn1086.Header.VisiblePosition = 34;
            ultraGridColumn1086.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1086.RowLayoutColumnInfo.OriginY = 68;
            ultraGridColumn1087.Header.VisiblePosition = 35;
            ultraGridColumn1087.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1087.RowLayoutColumnInfo.OriginY = 70;
            ultraGridColumn1088.Header.VisiblePosition = 36;
            ultraGridColumn1088.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1088.RowLayoutColumnInfo.OriginY = 72;
            ultraGridColumn1089.Header.VisiblePosition = 37;
            ultraGridColumn1089.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1089.RowLayoutColumnInfo.OriginY = 74;
            ultraGridColumn1090.Header.VisiblePosition = 38;
            ultraGridColumn1090.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1090.RowLayoutColumnInfo.OriginY = 76;
            ultraGridColumn1091.Header.VisiblePosition = 39;
            ultraGridColumn1092.Header.VisiblePosition = 40;
            ultraGridBand34.Columns.AddRange(new object[] {
            ultraGridColumn1052,
            ultraGridColumn1053,
            ultraGridColumn1054,
            ultraGridColumn1055,
            ultraGridColumn1056,
            ultraGridColumn1057,
            ultraGridColumn1058,
            ultraGridColumn1059,
            ultraGridColumn1060,
            ultraGridColumn1061,
            ultraGridColumn1062,
            ultraGridColumn1063,
            ultraGridColumn1064,
            ultraGridColumn1065,
            ultraGridColumn1066,
            ultraGridColumn1067,
            ultraGridColumn1068,
            ultraGridColumn1069,
            ultraGridColumn1070,
            ultraGridColumn1071,
            ultraGridColumn1072,
            ultraGridColumn1073,
            ultraGridColumn1074,
            ultraGridColumn1075,
            ultraGridColumn1076,
            ultraGridColumn1077,
            ultraGridColumn1078,
            ultraGridColumn1079,
            ultraGridColumn1080,
            ultraGridColumn1081,
            ultraGridColumn1082,
            ultraGridColumn1083,
            ultraGridColumn1084,
            ultraGridColumn1085,
            ultraGridColumn1086,
            ultraGridColumn1087,
            ultraGridColumn1088,
            ultraGridColumn1089,
            ultraGridColumn1090,
            ultraGridColumn1091,
            ultraGridColumn1092});
            ultraGridBand34.UseRowLayout = true;
            ultraGridBand35.CardView = true;
            ultraGridColumn1093.Header.VisiblePosition = 0;
            ultraGridColumn1094.Header.VisiblePosition = 1;
            ultraGridColumn1095.Header.VisiblePosition = 2;
            ultraGridColumn1096.Header.VisiblePosition = 3;
            ultraGridColumn1097.Header.VisiblePosition = 4;
            ultraGridColumn1098.Header.VisiblePosition = 5;
            ultraGridColumn1099.Header.VisiblePosition = 6;
            ultraGridColumn1100.EditorControl = this.pbFrameImage;
            ultraGridColumn1100.Header.VisiblePosition = 7;
            ultraGridBand35.Columns.AddRange(new object[] {
            ultraGridColumn1093,
            ultraGridColumn1094,
            ultraGridColumn1095,
            ultraGridColumn1096,
            ultraGridColumn1097,
            ultraGridColumn1098,
            ultraGridColumn1099,
            ultraGridColumn1100});
            ultraGridBand35.Hidden = true;
            ultraGridBand36.CardView = true;
            ultraGridColumn1101.Header.VisiblePosition = 0;
            ultraGridColumn1102.Header.VisiblePosition = 1;
            ultraGridColumn1103.Header.VisiblePosition = 2;
            ultraGridColumn1104.Header.VisiblePosition = 3;
            ultraGridColumn1105.Header.VisiblePosition = 4;
            ultraGridColumn1106.Header.VisiblePosition = 5;
            ultraGridColumn1107.Header.VisiblePosition = 6;
            ultraGridColumn1108.Header.VisiblePosition = 7;
            ultraGridColumn1109.Header.VisiblePosition = 8;
            ultraGridColumn1110.Header.VisiblePosition = 9;
            ultraGridColumn1111.Header.VisiblePosition = 10;
            ultraGridColumn1112.Header.VisiblePosition = 11;
            ultraGridColumn1113.Header.VisiblePosition = 12;
            ultraGridColumn1114.Header.VisiblePosition = 13;
            ultraGridColumn1115.Header.VisiblePosition = 14;
            ultraGridColumn1116.Header.VisiblePosition = 15;
            ultraGridColumn1117.Header.VisiblePosition = 16;
            ultraGridColumn1118.Header.VisiblePosition = 17;
            ultraGridColumn1119.Header.VisiblePosition = 18;
            ultraGridColumn1120.Header.VisiblePosition = 19;
            ultraGridColumn1121.Header.VisiblePosition = 20;
            ultraGridColumn1122.Header.VisiblePosition = 21;
            ultraGridColumn1123.Header.VisiblePosition = 22;
            ultraGridColumn1124.Header.VisiblePosition = 23;
            ultraGridColumn1125.Header.VisiblePosition = 24;
            ultraGridColumn1126.Header.VisiblePosition = 25;
            ultraGridColumn1127.Header.VisiblePosition = 26;
            ultraGridColumn1128.Header.VisiblePosition = 27;
            ultraGridColumn1129.Header.VisiblePosition = 28;
            ultraGridColumn1130.Header.VisiblePosition = 29;
            ultraGridBand36.Columns.AddRange(new object[] {
            ultraGridColumn1101,
            ultraGridColumn1102,
            ultraGridColumn1103,
            ultraGridColumn1104,
            ultraGridColumn1105,
            ultraGridColumn1106,
            ultraGridColumn1107,
            ultraGridColumn1108,
            ultraGridColumn1109,
            ultraGridColumn1110,
            ultraGridColumn1111,
            ultraGridColumn1112,
            ultraGridColumn1113,
            ultraGridColumn1114,
            ultraGridColumn1115,
            ultraGridColumn1116,
            ultraGridColumn1117,
            ultraGridColumn1118,
            ultraGridColumn1119,
            ultraGridColumn1120,
            ultraGridColumn1121,
            ultraGridColumn1122,
            ultraGridColumn1123,
            ultraGridColumn1124,
            ultraGridColumn1125,
            ultraGridColumn1126,
            ultraGridColumn1127,
            ultraGridColumn1128,
            ultraGridColumn1129,
            ultraGridColumn1130});
            ultraGridBand36.Hidden = true;
            ultraGridColumn1131.Header.VisiblePosition = 0;
            ultraGridColumn1132.Header.VisiblePosition = 1;
            ultraGridColumn1133.Header.VisiblePosition = 2;
            ultraGridColumn1134.Header.VisiblePosition = 3;
            ultraGridColumn1135.Header.VisiblePosition = 4;
            ultraGridBand37.Columns.AddRange(new object[] {
            ultraGridColumn1131,
            ultraGridColumn1132,
            ultraGridColumn1133,
            ultraGridColumn1134,
            ultraGridColumn1135});
            ultraGridBand37.Hidden = true;
            this.dgODORDERDATA.DisplayLayout.BandsSerializer.Add(ultraGridBand34);
            this.dgODORDERDATA.DisplayLayout.BandsSerializer.Add(ultraGridBand35);
            this.dgODORDERDATA.DisplayLayout.BandsSerializer.Add(ultraGridBand36);
            this.dgODORDERDATA.DisplayLayout.BandsSerializer.Add(ultraGridBand37);
            this.dgODORDERDATA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgODORDERDATA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODORDERDATA.Location = new System.Drawing.Point(0, 0);
            this.dgODORDERDATA.Name = "dgODORDERDATA";
            this.dgODORDERDATA.Size = new System.Drawing.Size(348, 736);
            this.dgODORDERDATA.TabIndex = 0;
            this.dgODORDERDATA.Text = "Datos del pedido";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.dgODORDERDATAODFRAMES);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1180, 738);
            // 
            // dgODORDERDATAODFRAMES
            // 
            this.dgODORDERDATAODFRAMES.DataMember = "ODORDERDATA.ODORDERDATAODFRAMES";
            this.dgODORDERDATAODFRAMES.DataSource = this.dsOrder;
            this.dgODORDERDATAODFRAMES.DisplayLayout.AutoFitColumns = true;
            ultraGridBand38.CardSettings.Style = Infragistics.Win.UltraWinGrid.CardStyle.Compressed;
            ultraGridColumn1136.Header.VisiblePosition = 0;
            ultraGridColumn1136.MaxWidth = 60;
            ultraGridColumn1136.MinWidth = 60;
            ultraGridColumn1136.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Left;
            ultraGridColumn1136.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1136.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1136.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(94, 0);
            ultraGridColumn1136.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1136.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1136.Width = 60;
            ultraGridColumn1137.Header.VisiblePosition = 1;
            ultraGridColumn1137.MaxWidth = 60;
            ultraGridColumn1137.MinWidth = 60;
            ultraGridColumn1137.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Left;
            ultraGridColumn1137.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1137.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1137.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn1137.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1137.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1137.Width = 60;
            ultraGridColumn1138.Header.VisiblePosition = 2;
            ultraGridColumn1138.MaxWidth = 60;
            ultraGridColumn1138.MinWidth = 60;
            ultraGridColumn1138.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Left;
            ultraGridColumn1138.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1138.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1138.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn1138.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1138.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1138.Width = 60;
            ultraGridColumn1139.Header.VisiblePosition = 3;
            ultraGridColumn1139.MaxWidth = 60;
            ultraGridColumn1139.MinWidth = 60;
            ultraGridColumn1139.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Left;
            ultraGridColumn1139.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1139.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1139.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(94, 0);
            ultraGridColumn1139.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1139.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1139.Width = 60;
            ultraGridColumn1140.Header.VisiblePosition = 5;
            ultraGridColumn1140.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Left;
            ultraGridColumn1140.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1140.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1140.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn1140.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1140.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1140.Width = 286;
            ultraGridColumn1141.Header.VisiblePosition = 4;
            ultraGridColumn1141.MaxWidth = 60;
            ultraGridColumn1141.MinWidth = 60;
            ultraGridColumn1141.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Left;
            ultraGridColumn1141.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1141.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1141.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(94, 18);
            ultraGridColumn1141.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 18);
            ultraGridColumn1141.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1141.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1141.Width = 60;
            ultraGridColumn1142.Header.VisiblePosition = 6;
            ultraGridColumn1142.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Left;
            ultraGridColumn1142.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1142.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1142.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 18);
            ultraGridColumn1142.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 18);
            ultraGridColumn1142.RowLayoutColumnInfo.SpanX = 6;
            ultraGridColumn1142.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1142.Width = 261;
            ultraGridColumn1143.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn1143.EditorControl = this.pbFrameImage;
            ultraGridColumn1143.Header.VisiblePosition = 7;
            ultraGridColumn1143.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
            ultraGridColumn1143.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1143.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1143.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(362, 176);
            ultraGridColumn1143.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(362, 0);
            ultraGridColumn1143.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn1143.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn1143.Width = 313;
            ultraGridBand38.Columns.AddRange(new object[] {
            ultraGridColumn1136,
            ultraGridColumn1137,
            ultraGridColumn1138,
            ultraGridColumn1139,
            ultraGridColumn1140,
            ultraGridColumn1141,
            ultraGridColumn1142,
            ultraGridColumn1143});
            ultraGridBand38.Override.MinRowHeight = 80;
            ultraGridBand38.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
            this.dgODORDERDATAODFRAMES.DisplayLayout.BandsSerializer.Add(ultraGridBand38);
            this.dgODORDERDATAODFRAMES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgODORDERDATAODFRAMES.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODORDERDATAODFRAMES.Location = new System.Drawing.Point(0, 0);
            this.dgODORDERDATAODFRAMES.Name = "dgODORDERDATAODFRAMES";
            this.dgODORDERDATAODFRAMES.Size = new System.Drawing.Size(1180, 738);
            this.dgODORDERDATAODFRAMES.TabIndex = 2;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.dgCustomerData);
            this.ultraTabPageControl3.Controls.Add(this.dgDealerData);
            this.ultraTabPageControl3.Controls.Add(this.ultraGrid5);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1180, 738);
            // 
            // dgCustomerData
            // 
            this.dgCustomerData.DataMember = "ODCUSTOMERDATA";
            this.dgCustomerData.DataSource = this.dsOrder;
            ultraGridBand39.CardSettings.AutoFit = true;
            ultraGridBand39.CardView = true;
            ultraGridColumn1144.Header.VisiblePosition = 0;
            ultraGridColumn1144.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1144.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1144.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1145.Header.VisiblePosition = 1;
            ultraGridColumn1145.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1145.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1145.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1146.Header.VisiblePosition = 2;
            ultraGridColumn1146.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1146.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1146.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1147.Header.VisiblePosition = 4;
            ultraGridColumn1147.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1147.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1147.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1148.Header.VisiblePosition = 3;
            ultraGridColumn1148.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1148.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1148.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1149.Header.VisiblePosition = 5;
            ultraGridColumn1149.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1149.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1149.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1150.Header.VisiblePosition = 6;
            ultraGridColumn1150.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1150.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1150.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1151.Header.VisiblePosition = 7;
            ultraGridColumn1151.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1151.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1151.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1152.Header.VisiblePosition = 8;
            ultraGridColumn1152.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1152.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1152.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1153.Header.VisiblePosition = 9;
            ultraGridColumn1153.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1153.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1153.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1154.Header.VisiblePosition = 10;
            ultraGridColumn1154.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1154.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1154.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1155.Header.VisiblePosition = 11;
            ultraGridColumn1155.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1155.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1155.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1156.Header.VisiblePosition = 12;
            ultraGridColumn1156.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1156.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1156.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1157.Header.VisiblePosition = 13;
            ultraGridColumn1157.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1157.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1157.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1158.Header.VisiblePosition = 14;
            ultraGridColumn1158.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1158.RowLayoutColumnInfo.OriginY = 28;
            ultraGridColumn1158.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1159.Header.VisiblePosition = 15;
            ultraGridColumn1159.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1159.RowLayoutColumnInfo.OriginY = 30;
            ultraGridColumn1159.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1160.Header.VisiblePosition = 16;
            ultraGridColumn1160.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1160.RowLayoutColumnInfo.OriginY = 32;
            ultraGridColumn1160.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1161.Header.VisiblePosition = 17;
            ultraGridColumn1161.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1161.RowLayoutColumnInfo.OriginY = 34;
            ultraGridColumn1161.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1162.Header.VisiblePosition = 18;
            ultraGridColumn1162.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1162.RowLayoutColumnInfo.OriginY = 36;
            ultraGridColumn1162.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1163.Header.VisiblePosition = 19;
            ultraGridColumn1163.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1163.RowLayoutColumnInfo.OriginY = 38;
            ultraGridColumn1163.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1164.Header.VisiblePosition = 20;
            ultraGridColumn1164.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1164.RowLayoutColumnInfo.OriginY = 40;
            ultraGridColumn1164.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1165.Header.VisiblePosition = 21;
            ultraGridColumn1165.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1165.RowLayoutColumnInfo.OriginY = 42;
            ultraGridColumn1165.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1166.Header.VisiblePosition = 22;
            ultraGridColumn1166.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1166.RowLayoutColumnInfo.OriginY = 44;
            ultraGridColumn1166.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1167.Header.VisiblePosition = 23;
            ultraGridColumn1167.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1167.RowLayoutColumnInfo.OriginY = 46;
            ultraGridColumn1167.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1168.Header.VisiblePosition = 24;
            ultraGridColumn1168.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1168.RowLayoutColumnInfo.OriginY = 48;
            ultraGridColumn1168.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridColumn1169.Header.VisiblePosition = 25;
            ultraGridColumn1169.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1169.RowLayoutColumnInfo.OriginY = 50;
            ultraGridColumn1169.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(206, 0);
            ultraGridBand39.Columns.AddRange(new object[] {
            ultraGridColumn1144,
            ultraGridColumn1145,
            ultraGridColumn1146,
            ultraGridColumn1147,
            ultraGridColumn1148,
            ultraGridColumn1149,
            ultraGridColumn1150,
            ultraGridColumn1151,
            ultraGridColumn1152,
            ultraGridColumn1153,
            ultraGridColumn1154,
            ultraGridColumn1155,
            ultraGridColumn1156,
            ultraGridColumn1157,
            ultraGridColumn1158,
            ultraGridColumn1159,
            ultraGridColumn1160,
            ultraGridColumn1161,
            ultraGridColumn1162,
            ultraGridColumn1163,
            ultraGridColumn1164,
            ultraGridColumn1165,
            ultraGridColumn1166,
            ultraGridColumn1167,
            ultraGridColumn1168,
            ultraGridColumn1169});
            ultraGridBand39.UseRowLayout = true;
            this.dgCustomerData.DisplayLayout.BandsSerializer.Add(ultraGridBand39);
            this.dgCustomerData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgCustomerData.Location = new System.Drawing.Point(8, 8);
            this.dgCustomerData.Name = "dgCustomerData";
            this.dgCustomerData.Size = new System.Drawing.Size(344, 648);
            this.dgCustomerData.TabIndex = 0;
            this.dgCustomerData.Text = "Datos de cliente";
            // 
            // dgDealerData
            // 
            this.dgDealerData.DataMember = "ODDEALERDATA";
            this.dgDealerData.DataSource = this.dsOrder;
            ultraGridBand40.CardSettings.AutoFit = true;
            ultraGridBand40.CardView = true;
            ultraGridColumn1170.Header.VisiblePosition = 0;
            ultraGridColumn1170.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1170.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1171.Header.VisiblePosition = 1;
            ultraGridColumn1171.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1171.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1172.Header.VisiblePosition = 3;
            ultraGridColumn1172.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1172.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1173.Header.VisiblePosition = 2;
            ultraGridColumn1173.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1173.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1174.Header.VisiblePosition = 4;
            ultraGridColumn1174.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1174.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1175.Header.VisiblePosition = 5;
            ultraGridColumn1175.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1175.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1176.Header.VisiblePosition = 6;
            ultraGridColumn1176.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1176.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1177.Header.VisiblePosition = 7;
            ultraGridColumn1177.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1177.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1178.Header.VisiblePosition = 8;
            ultraGridColumn1178.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1178.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1179.Header.VisiblePosition = 9;
            ultraGridColumn1179.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1179.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1180.Header.VisiblePosition = 10;
            ultraGridColumn1180.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1180.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1181.Header.VisiblePosition = 11;
            ultraGridColumn1181.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1181.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1182.Header.VisiblePosition = 12;
            ultraGridColumn1182.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1182.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1183.Header.VisiblePosition = 13;
            ultraGridColumn1183.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1183.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1184.Header.VisiblePosition = 14;
            ultraGridColumn1184.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1184.RowLayoutColumnInfo.OriginY = 28;
            ultraGridColumn1185.Header.VisiblePosition = 15;
            ultraGridColumn1185.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1185.RowLayoutColumnInfo.OriginY = 30;
            ultraGridColumn1186.Header.VisiblePosition = 16;
            ultraGridColumn1186.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1186.RowLayoutColumnInfo.OriginY = 32;
            ultraGridColumn1187.Header.VisiblePosition = 17;
            ultraGridColumn1187.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1187.RowLayoutColumnInfo.OriginY = 34;
            ultraGridColumn1188.Header.VisiblePosition = 18;
            ultraGridColumn1188.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1188.RowLayoutColumnInfo.OriginY = 36;
            ultraGridColumn1189.Header.VisiblePosition = 19;
            ultraGridColumn1189.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1189.RowLayoutColumnInfo.OriginY = 38;
            ultraGridColumn1190.Header.VisiblePosition = 20;
            ultraGridColumn1190.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1190.RowLayoutColumnInfo.OriginY = 40;
            ultraGridColumn1191.Header.VisiblePosition = 22;
            ultraGridColumn1191.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1191.RowLayoutColumnInfo.OriginY = 44;
            ultraGridColumn1192.Header.VisiblePosition = 23;
            ultraGridColumn1192.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1192.RowLayoutColumnInfo.OriginY = 46;
            ultraGridColumn1193.Header.VisiblePosition = 21;
            ultraGridColumn1193.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1193.RowLayoutColumnInfo.OriginY = 42;
            ultraGridBand40.Columns.AddRange(new object[] {
            ultraGridColumn1170,
            ultraGridColumn1171,
            ultraGridColumn1172,
            ultraGridColumn1173,
            ultraGridColumn1174,
            ultraGridColumn1175,
            ultraGridColumn1176,
            ultraGridColumn1177,
            ultraGridColumn1178,
            ultraGridColumn1179,
            ultraGridColumn1180,
            ultraGridColumn1181,
            ultraGridColumn1182,
            ultraGridColumn1183,
            ultraGridColumn1184,
            ultraGridColumn1185,
            ultraGridColumn1186,
            ultraGridColumn1187,
            ultraGridColumn1188,
            ultraGridColumn1189,
            ultraGridColumn1190,
            ultraGridColumn1191,
            ultraGridColumn1192,
            ultraGridColumn1193});
            ultraGridBand40.UseRowLayout = true;
            this.dgDealerData.DisplayLayout.BandsSerializer.Add(ultraGridBand40);
            this.dgDealerData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgDealerData.Location = new System.Drawing.Point(360, 8);
            this.dgDealerData.Name = "dgDealerData";
            this.dgDealerData.Size = new System.Drawing.Size(344, 648);
            this.dgDealerData.TabIndex = 0;
            this.dgDealerData.Text = "Datos del dealer";
            // 
            // ultraGrid5
            // 
            this.ultraGrid5.DataMember = "ODPICKPOINTDATA";
            this.ultraGrid5.DataSource = this.dsOrder;
            ultraGridBand41.CardSettings.AutoFit = true;
            ultraGridBand41.CardView = true;
            ultraGridColumn1194.Header.VisiblePosition = 0;
            ultraGridColumn1194.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1194.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1195.Header.VisiblePosition = 1;
            ultraGridColumn1195.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1195.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1196.Header.VisiblePosition = 2;
            ultraGridColumn1196.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1196.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1197.Header.VisiblePosition = 3;
            ultraGridColumn1197.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1197.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1198.Header.VisiblePosition = 4;
            ultraGridColumn1198.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1198.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1199.Header.VisiblePosition = 5;
            ultraGridColumn1199.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1199.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1200.Header.VisiblePosition = 6;
            ultraGridColumn1200.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1200.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1201.Header.VisiblePosition = 7;
            ultraGridColumn1201.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1201.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1202.Header.VisiblePosition = 8;
            ultraGridColumn1202.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1202.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1203.Header.VisiblePosition = 9;
            ultraGridColumn1203.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1203.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1204.Header.VisiblePosition = 10;
            ultraGridColumn1204.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1204.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1205.Header.VisiblePosition = 11;
            ultraGridColumn1205.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1205.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1206.Header.VisiblePosition = 12;
            ultraGridColumn1206.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1206.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1207.Header.VisiblePosition = 13;
            ultraGridColumn1207.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1207.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1208.Header.VisiblePosition = 14;
            ultraGridColumn1208.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1208.RowLayoutColumnInfo.OriginY = 28;
            ultraGridColumn1209.Header.VisiblePosition = 15;
            ultraGridColumn1209.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1209.RowLayoutColumnInfo.OriginY = 30;
            ultraGridColumn1210.Header.VisiblePosition = 17;
            ultraGridColumn1210.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1210.RowLayoutColumnInfo.OriginY = 34;
            ultraGridColumn1211.Header.VisiblePosition = 20;
            ultraGridColumn1211.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1211.RowLayoutColumnInfo.OriginY = 40;
            ultraGridColumn1212.Header.VisiblePosition = 21;
            ultraGridColumn1212.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1212.RowLayoutColumnInfo.OriginY = 42;
            ultraGridColumn1213.Header.VisiblePosition = 16;
            ultraGridColumn1213.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1213.RowLayoutColumnInfo.OriginY = 32;
            ultraGridColumn1214.Header.VisiblePosition = 18;
            ultraGridColumn1214.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1214.RowLayoutColumnInfo.OriginY = 36;
            ultraGridColumn1215.Header.VisiblePosition = 19;
            ultraGridColumn1215.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1215.RowLayoutColumnInfo.OriginY = 38;
            ultraGridBand41.Columns.AddRange(new object[] {
            ultraGridColumn1194,
            ultraGridColumn1195,
            ultraGridColumn1196,
            ultraGridColumn1197,
            ultraGridColumn1198,
            ultraGridColumn1199,
            ultraGridColumn1200,
            ultraGridColumn1201,
            ultraGridColumn1202,
            ultraGridColumn1203,
            ultraGridColumn1204,
            ultraGridColumn1205,
            ultraGridColumn1206,
            ultraGridColumn1207,
            ultraGridColumn1208,
            ultraGridColumn1209,
            ultraGridColumn1210,
            ultraGridColumn1211,
            ultraGridColumn1212,
            ultraGridColumn1213,
            ultraGridColumn1214,
            ultraGridColumn1215});
            ultraGridBand41.UseRowLayout = true;
            this.ultraGrid5.DisplayLayout.BandsSerializer.Add(ultraGridBand41);
            this.ultraGrid5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid5.Location = new System.Drawing.Point(720, 8);
            this.ultraGrid5.Name = "ultraGrid5";
            this.ultraGrid5.Size = new System.Drawing.Size(344, 648);
            this.ultraGrid5.TabIndex = 0;
            this.ultraGrid5.Text = "Datos de PickPoint";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.dgODDELIVERYMETHOD);
            this.ultraTabPageControl5.Controls.Add(this.dgODBILLINGDATA);
            this.ultraTabPageControl5.Controls.Add(this.dgODPAYMENTMETHOD);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1180, 738);
            // 
            // dgODDELIVERYMETHOD
            // 
            this.dgODDELIVERYMETHOD.DataMember = "ODDELIVERYMETHOD";
            this.dgODDELIVERYMETHOD.DataSource = this.dsOrder;
            ultraGridBand42.CardSettings.AutoFit = true;
            ultraGridBand42.CardView = true;
            ultraGridColumn1216.Header.VisiblePosition = 0;
            ultraGridColumn1216.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1216.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1217.Header.VisiblePosition = 1;
            ultraGridColumn1217.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1217.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1218.Header.VisiblePosition = 2;
            ultraGridColumn1218.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1218.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1219.Header.VisiblePosition = 3;
            ultraGridColumn1219.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1219.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1220.Header.VisiblePosition = 4;
            ultraGridColumn1220.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1220.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1221.Header.VisiblePosition = 5;
            ultraGridColumn1221.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1221.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1222.Header.VisiblePosition = 6;
            ultraGridColumn1222.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1222.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1223.Header.VisiblePosition = 8;
            ultraGridColumn1223.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1223.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1224.Header.VisiblePosition = 9;
            ultraGridColumn1224.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1224.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1225.Header.VisiblePosition = 10;
            ultraGridColumn1225.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1225.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1226.Header.VisiblePosition = 11;
            ultraGridColumn1226.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1226.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1227.Header.VisiblePosition = 12;
            ultraGridColumn1227.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1227.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1228.Header.VisiblePosition = 7;
            ultraGridColumn1228.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1228.RowLayoutColumnInfo.OriginY = 14;
            ultraGridBand42.Columns.AddRange(new object[] {
            ultraGridColumn1216,
            ultraGridColumn1217,
            ultraGridColumn1218,
            ultraGridColumn1219,
            ultraGridColumn1220,
            ultraGridColumn1221,
            ultraGridColumn1222,
            ultraGridColumn1223,
            ultraGridColumn1224,
            ultraGridColumn1225,
            ultraGridColumn1226,
            ultraGridColumn1227,
            ultraGridColumn1228});
            ultraGridBand42.UseRowLayout = true;
            this.dgODDELIVERYMETHOD.DisplayLayout.BandsSerializer.Add(ultraGridBand42);
            this.dgODDELIVERYMETHOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODDELIVERYMETHOD.Location = new System.Drawing.Point(58, 17);
            this.dgODDELIVERYMETHOD.Name = "dgODDELIVERYMETHOD";
            this.dgODDELIVERYMETHOD.Size = new System.Drawing.Size(352, 704);
            this.dgODDELIVERYMETHOD.TabIndex = 1;
            this.dgODDELIVERYMETHOD.Text = "Datos de delivery";
            // 
            // dgODBILLINGDATA
            // 
            this.dgODBILLINGDATA.DataMember = "ODBILLINGDATA";
            this.dgODBILLINGDATA.DataSource = this.dsOrder;
            ultraGridBand43.CardSettings.AutoFit = true;
            ultraGridBand43.CardView = true;
            ultraGridColumn1229.Header.VisiblePosition = 0;
            ultraGridColumn1229.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1229.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1230.Header.VisiblePosition = 1;
            ultraGridColumn1230.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1230.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1231.Header.VisiblePosition = 2;
            ultraGridColumn1231.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1231.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1232.Header.VisiblePosition = 3;
            ultraGridColumn1232.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1232.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1233.Header.VisiblePosition = 4;
            ultraGridColumn1233.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1233.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1234.Header.VisiblePosition = 5;
            ultraGridColumn1234.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1234.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1235.Header.VisiblePosition = 6;
            ultraGridColumn1235.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1235.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1236.Header.VisiblePosition = 7;
            ultraGridColumn1236.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1236.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1237.Header.VisiblePosition = 8;
            ultraGridColumn1237.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1237.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1238.Header.VisiblePosition = 9;
            ultraGridColumn1238.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1238.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1239.Header.VisiblePosition = 10;
            ultraGridColumn1239.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1239.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1240.Header.VisiblePosition = 11;
            ultraGridColumn1240.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1240.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1241.Header.VisiblePosition = 12;
            ultraGridColumn1241.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1241.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1242.Header.VisiblePosition = 13;
            ultraGridColumn1242.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1242.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1243.Header.VisiblePosition = 14;
            ultraGridColumn1243.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1243.RowLayoutColumnInfo.OriginY = 28;
            ultraGridBand43.Columns.AddRange(new object[] {
            ultraGridColumn1229,
            ultraGridColumn1230,
            ultraGridColumn1231,
            ultraGridColumn1232,
            ultraGridColumn1233,
            ultraGridColumn1234,
            ultraGridColumn1235,
            ultraGridColumn1236,
            ultraGridColumn1237,
            ultraGridColumn1238,
            ultraGridColumn1239,
            ultraGridColumn1240,
            ultraGridColumn1241,
            ultraGridColumn1242,
            ultraGridColumn1243});
            ultraGridBand43.UseRowLayout = true;
            this.dgODBILLINGDATA.DisplayLayout.BandsSerializer.Add(ultraGridBand43);
            this.dgODBILLINGDATA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODBILLINGDATA.Location = new System.Drawing.Point(422, 17);
            this.dgODBILLINGDATA.Name = "dgODBILLINGDATA";
            this.dgODBILLINGDATA.Size = new System.Drawing.Size(344, 704);
            this.dgODBILLINGDATA.TabIndex = 1;
            this.dgODBILLINGDATA.Text = "Datos de billing";
            // 
            // dgODPAYMENTMETHOD
            // 
            this.dgODPAYMENTMETHOD.DataMember = "ODPAYMENTMETHOD";
            this.dgODPAYMENTMETHOD.DataSource = this.dsOrder;
            ultraGridBand44.CardSettings.AutoFit = true;
            ultraGridBand44.CardView = true;
            ultraGridColumn1244.Header.VisiblePosition = 0;
            ultraGridColumn1244.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1244.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1245.Header.VisiblePosition = 1;
            ultraGridColumn1245.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1245.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1246.Header.VisiblePosition = 2;
            ultraGridColumn1246.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1246.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1247.Header.VisiblePosition = 3;
            ultraGridColumn1247.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1247.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1248.Header.VisiblePosition = 9;
            ultraGridColumn1248.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1248.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1249.Header.VisiblePosition = 10;
            ultraGridColumn1249.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1249.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1250.Header.VisiblePosition = 11;
            ultraGridColumn1250.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1250.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1251.Header.VisiblePosition = 12;
            ultraGridColumn1251.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1251.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1252.Header.VisiblePosition = 13;
            ultraGridColumn1252.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1252.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1253.Header.VisiblePosition = 4;
            ultraGridColumn1253.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1253.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1254.Header.VisiblePosition = 5;
            ultraGridColumn1254.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1254.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1255.Header.VisiblePosition = 6;
            ultraGridColumn1255.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1255.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1256.Header.VisiblePosition = 7;
            ultraGridColumn1256.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1256.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1257.Header.VisiblePosition = 8;
            ultraGridColumn1257.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1257.RowLayoutColumnInfo.OriginY = 16;
            ultraGridBand44.Columns.AddRange(new object[] {
            ultraGridColumn1244,
            ultraGridColumn1245,
            ultraGridColumn1246,
            ultraGridColumn1247,
            ultraGridColumn1248,
            ultraGridColumn1249,
            ultraGridColumn1250,
            ultraGridColumn1251,
            ultraGridColumn1252,
            ultraGridColumn1253,
            ultraGridColumn1254,
            ultraGridColumn1255,
            ultraGridColumn1256,
            ultraGridColumn1257});
            ultraGridBand44.UseRowLayout = true;
            this.dgODPAYMENTMETHOD.DisplayLayout.BandsSerializer.Add(ultraGridBand44);
            this.dgODPAYMENTMETHOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODPAYMENTMETHOD.Location = new System.Drawing.Point(778, 17);
            this.dgODPAYMENTMETHOD.Name = "dgODPAYMENTMETHOD";
            this.dgODPAYMENTMETHOD.Size = new System.Drawing.Size(344, 704);
            this.dgODPAYMENTMETHOD.TabIndex = 1;
            this.dgODPAYMENTMETHOD.Text = "Datos de pago";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.dgODRECIPIENTDATA);
            this.ultraTabPageControl6.Controls.Add(this.dgODRETAILDATA);
            this.ultraTabPageControl6.Controls.Add(this.dgODKIOSKDATA);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1180, 738);
            // 
            // dgODRECIPIENTDATA
            // 
            this.dgODRECIPIENTDATA.DataMember = "ODRECIPIENTDATA";
            this.dgODRECIPIENTDATA.DataSource = this.dsOrder;
            ultraGridBand45.CardSettings.AutoFit = true;
            ultraGridBand45.CardView = true;
            ultraGridColumn1258.Header.VisiblePosition = 0;
            ultraGridColumn1258.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1258.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1259.Header.VisiblePosition = 1;
            ultraGridColumn1259.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1259.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1260.Header.VisiblePosition = 2;
            ultraGridColumn1260.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1260.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1261.Header.VisiblePosition = 3;
            ultraGridColumn1261.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1261.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1262.Header.VisiblePosition = 4;
            ultraGridColumn1262.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1262.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1263.Header.VisiblePosition = 5;
            ultraGridColumn1263.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1263.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1264.Header.VisiblePosition = 6;
            ultraGridColumn1264.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1264.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1265.Header.VisiblePosition = 7;
            ultraGridColumn1265.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1265.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1266.Header.VisiblePosition = 8;
            ultraGridColumn1266.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1266.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1267.Header.VisiblePosition = 9;
            ultraGridColumn1267.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1267.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1268.Header.VisiblePosition = 10;
            ultraGridColumn1268.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1268.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1269.Header.VisiblePosition = 11;
            ultraGridColumn1269.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1269.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1270.Header.VisiblePosition = 12;
            ultraGridColumn1270.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1270.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1271.Header.VisiblePosition = 13;
            ultraGridColumn1271.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1271.RowLayoutColumnInfo.OriginY = 26;
            ultraGridBand45.Columns.AddRange(new object[] {
            ultraGridColumn1258,
            ultraGridColumn1259,
            ultraGridColumn1260,
            ultraGridColumn1261,
            ultraGridColumn1262,
            ultraGridColumn1263,
            ultraGridColumn1264,
            ultraGridColumn1265,
            ultraGridColumn1266,
            ultraGridColumn1267,
            ultraGridColumn1268,
            ultraGridColumn1269,
            ultraGridColumn1270,
            ultraGridColumn1271});
            ultraGridBand45.UseRowLayout = true;
            this.dgODRECIPIENTDATA.DisplayLayout.BandsSerializer.Add(ultraGridBand45);
            this.dgODRECIPIENTDATA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODRECIPIENTDATA.Location = new System.Drawing.Point(430, 25);
            this.dgODRECIPIENTDATA.Name = "dgODRECIPIENTDATA";
            this.dgODRECIPIENTDATA.Size = new System.Drawing.Size(344, 688);
            this.dgODRECIPIENTDATA.TabIndex = 4;
            this.dgODRECIPIENTDATA.Text = "Datos de recipient";
            // 
            // dgODRETAILDATA
            // 
            this.dgODRETAILDATA.DataMember = "ODRETAILDATA";
            this.dgODRETAILDATA.DataSource = this.dsOrder;
            ultraGridBand46.CardSettings.AutoFit = true;
            ultraGridBand46.CardView = true;
            ultraGridColumn1272.Header.VisiblePosition = 0;
            ultraGridColumn1272.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1272.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1273.Header.VisiblePosition = 1;
            ultraGridColumn1273.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1273.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1274.Header.VisiblePosition = 2;
            ultraGridColumn1274.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1274.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1275.Header.VisiblePosition = 3;
            ultraGridColumn1275.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1275.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1276.Header.VisiblePosition = 4;
            ultraGridColumn1276.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1276.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1277.Header.VisiblePosition = 5;
            ultraGridColumn1277.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1277.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1278.Header.VisiblePosition = 6;
            ultraGridColumn1278.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1278.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1279.Header.VisiblePosition = 7;
            ultraGridColumn1279.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1279.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1280.Header.VisiblePosition = 8;
            ultraGridColumn1280.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1280.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1281.Header.VisiblePosition = 9;
            ultraGridColumn1281.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1281.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1282.Header.VisiblePosition = 10;
            ultraGridColumn1282.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1282.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1283.Header.VisiblePosition = 11;
            ultraGridColumn1283.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1283.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1284.Header.VisiblePosition = 12;
            ultraGridColumn1284.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1284.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1285.Header.VisiblePosition = 13;
            ultraGridColumn1285.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1285.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1286.Header.VisiblePosition = 14;
            ultraGridColumn1286.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1286.RowLayoutColumnInfo.OriginY = 28;
            ultraGridColumn1287.Header.VisiblePosition = 15;
            ultraGridColumn1287.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1287.RowLayoutColumnInfo.OriginY = 30;
            ultraGridColumn1288.Header.VisiblePosition = 16;
            ultraGridColumn1288.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1288.RowLayoutColumnInfo.OriginY = 32;
            ultraGridColumn1289.Header.VisiblePosition = 17;
            ultraGridColumn1289.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1289.RowLayoutColumnInfo.OriginY = 34;
            ultraGridColumn1290.Header.VisiblePosition = 18;
            ultraGridColumn1290.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1290.RowLayoutColumnInfo.OriginY = 36;
            ultraGridColumn1291.Header.VisiblePosition = 19;
            ultraGridColumn1291.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1291.RowLayoutColumnInfo.OriginY = 38;
            ultraGridBand46.Columns.AddRange(new object[] {
            ultraGridColumn1272,
            ultraGridColumn1273,
            ultraGridColumn1274,
            ultraGridColumn1275,
            ultraGridColumn1276,
            ultraGridColumn1277,
            ultraGridColumn1278,
            ultraGridColumn1279,
            ultraGridColumn1280,
            ultraGridColumn1281,
            ultraGridColumn1282,
            ultraGridColumn1283,
            ultraGridColumn1284,
            ultraGridColumn1285,
            ultraGridColumn1286,
            ultraGridColumn1287,
            ultraGridColumn1288,
            ultraGridColumn1289,
            ultraGridColumn1290,
            ultraGridColumn1291});
            ultraGridBand46.UseRowLayout = true;
            this.dgODRETAILDATA.DisplayLayout.BandsSerializer.Add(ultraGridBand46);
            this.dgODRETAILDATA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODRETAILDATA.Location = new System.Drawing.Point(26, 25);
            this.dgODRETAILDATA.Name = "dgODRETAILDATA";
            this.dgODRETAILDATA.Size = new System.Drawing.Size(368, 688);
            this.dgODRETAILDATA.TabIndex = 3;
            this.dgODRETAILDATA.Text = "Datos de retail";
            // 
            // dgODKIOSKDATA
            // 
            this.dgODKIOSKDATA.DataMember = "ODKIOSKDATA";
            this.dgODKIOSKDATA.DataSource = this.dsOrder;
            ultraGridBand47.CardSettings.AutoFit = true;
            ultraGridBand47.CardView = true;
            ultraGridColumn1292.Header.VisiblePosition = 0;
            ultraGridColumn1292.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1292.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1293.Header.VisiblePosition = 1;
            ultraGridColumn1293.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1293.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1294.Header.VisiblePosition = 2;
            ultraGridColumn1294.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1294.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1295.Header.VisiblePosition = 3;
            ultraGridColumn1295.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1295.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1296.Header.VisiblePosition = 4;
            ultraGridColumn1296.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1296.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1297.Header.VisiblePosition = 5;
            ultraGridColumn1297.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1297.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1298.Header.VisiblePosition = 6;
            ultraGridColumn1298.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1298.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1299.Header.VisiblePosition = 7;
            ultraGridColumn1299.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1299.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1300.Header.VisiblePosition = 8;
            ultraGridColumn1300.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1300.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1301.Header.VisiblePosition = 9;
            ultraGridColumn1301.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1301.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1302.Header.VisiblePosition = 10;
            ultraGridColumn1302.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1302.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1303.Header.VisiblePosition = 11;
            ultraGridColumn1303.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1303.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1304.Header.VisiblePosition = 12;
            ultraGridColumn1304.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1304.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1305.Header.VisiblePosition = 13;
            ultraGridColumn1305.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1305.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1306.Header.VisiblePosition = 14;
            ultraGridColumn1306.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1306.RowLayoutColumnInfo.OriginY = 28;
            ultraGridColumn1307.Header.VisiblePosition = 15;
            ultraGridColumn1307.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1307.RowLayoutColumnInfo.OriginY = 30;
            ultraGridColumn1308.Header.VisiblePosition = 16;
            ultraGridColumn1308.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1308.RowLayoutColumnInfo.OriginY = 32;
            ultraGridColumn1309.Header.VisiblePosition = 17;
            ultraGridColumn1309.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1309.RowLayoutColumnInfo.OriginY = 34;
            ultraGridColumn1310.Header.VisiblePosition = 18;
            ultraGridColumn1310.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1310.RowLayoutColumnInfo.OriginY = 36;
            ultraGridColumn1311.Header.VisiblePosition = 19;
            ultraGridColumn1311.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1311.RowLayoutColumnInfo.OriginY = 38;
            ultraGridColumn1312.Header.VisiblePosition = 20;
            ultraGridColumn1312.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1312.RowLayoutColumnInfo.OriginY = 40;
            ultraGridColumn1313.Header.VisiblePosition = 21;
            ultraGridColumn1313.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1313.RowLayoutColumnInfo.OriginY = 42;
            ultraGridColumn1314.Header.VisiblePosition = 22;
            ultraGridColumn1314.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1314.RowLayoutColumnInfo.OriginY = 44;
            ultraGridColumn1315.Header.VisiblePosition = 23;
            ultraGridColumn1315.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1315.RowLayoutColumnInfo.OriginY = 46;
            ultraGridColumn1316.Header.VisiblePosition = 24;
            ultraGridColumn1316.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1316.RowLayoutColumnInfo.OriginY = 48;
            ultraGridColumn1317.Header.VisiblePosition = 25;
            ultraGridColumn1317.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1317.RowLayoutColumnInfo.OriginY = 50;
            ultraGridColumn1318.Header.VisiblePosition = 26;
            ultraGridColumn1318.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1318.RowLayoutColumnInfo.OriginY = 52;
            ultraGridColumn1319.Header.VisiblePosition = 27;
            ultraGridColumn1319.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1319.RowLayoutColumnInfo.OriginY = 54;
            ultraGridColumn1320.Header.VisiblePosition = 28;
            ultraGridColumn1320.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1320.RowLayoutColumnInfo.OriginY = 56;
            ultraGridColumn1321.Header.VisiblePosition = 29;
            ultraGridColumn1321.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1321.RowLayoutColumnInfo.OriginY = 58;
            ultraGridColumn1322.Header.VisiblePosition = 30;
            ultraGridColumn1322.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1322.RowLayoutColumnInfo.OriginY = 60;
            ultraGridBand47.Columns.AddRange(new object[] {
            ultraGridColumn1292,
            ultraGridColumn1293,
            ultraGridColumn1294,
            ultraGridColumn1295,
            ultraGridColumn1296,
            ultraGridColumn1297,
            ultraGridColumn1298,
            ultraGridColumn1299,
            ultraGridColumn1300,
            ultraGridColumn1301,
            ultraGridColumn1302,
            ultraGridColumn1303,
            ultraGridColumn1304,
            ultraGridColumn1305,
            ultraGridColumn1306,
            ultraGridColumn1307,
            ultraGridColumn1308,
            ultraGridColumn1309,
            ultraGridColumn1310,
            ultraGridColumn1311,
            ultraGridColumn1312,
            ultraGridColumn1313,
            ultraGridColumn1314,
            ultraGridColumn1315,
            ultraGridColumn1316,
            ultraGridColumn1317,
            ultraGridColumn1318,
            ultraGridColumn1319,
            ultraGridColumn1320,
            ultraGridColumn1321,
            ultraGridColumn1322});
            ultraGridBand47.UseRowLayout = true;
            this.dgODKIOSKDATA.DisplayLayout.BandsSerializer.Add(ultraGridBand47);
            this.dgODKIOSKDATA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODKIOSKDATA.Location = new System.Drawing.Point(810, 25);
            this.dgODKIOSKDATA.Name = "dgODKIOSKDATA";
            this.dgODKIOSKDATA.Size = new System.Drawing.Size(344, 688);
            this.dgODKIOSKDATA.TabIndex = 2;
            this.dgODKIOSKDATA.Text = "Datos de kiosco";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.dgODPAYMENTDATA);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(1180, 738);
            // 
            // dgODPAYMENTDATA
            // 
            this.dgODPAYMENTDATA.DataMember = "ODPAYMENTDATA";
            this.dgODPAYMENTDATA.DataSource = this.dsOrder;
            ultraGridBand48.CardSettings.AutoFit = true;
            ultraGridBand48.CardView = true;
            ultraGridColumn1323.Header.VisiblePosition = 0;
            ultraGridColumn1323.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1323.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1324.Header.VisiblePosition = 1;
            ultraGridColumn1324.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1324.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn1325.Header.VisiblePosition = 2;
            ultraGridColumn1325.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1325.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn1326.Header.VisiblePosition = 3;
            ultraGridColumn1326.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1326.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn1327.Header.VisiblePosition = 4;
            ultraGridColumn1327.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1327.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn1328.Header.VisiblePosition = 5;
            ultraGridColumn1328.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1328.RowLayoutColumnInfo.OriginY = 10;
            ultraGridColumn1329.Header.VisiblePosition = 6;
            ultraGridColumn1329.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1329.RowLayoutColumnInfo.OriginY = 12;
            ultraGridColumn1330.Header.VisiblePosition = 7;
            ultraGridColumn1330.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1330.RowLayoutColumnInfo.OriginY = 14;
            ultraGridColumn1331.Header.VisiblePosition = 8;
            ultraGridColumn1331.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1331.RowLayoutColumnInfo.OriginY = 16;
            ultraGridColumn1332.Header.VisiblePosition = 9;
            ultraGridColumn1332.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1332.RowLayoutColumnInfo.OriginY = 18;
            ultraGridColumn1333.Header.VisiblePosition = 10;
            ultraGridColumn1333.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1333.RowLayoutColumnInfo.OriginY = 20;
            ultraGridColumn1334.Header.VisiblePosition = 11;
            ultraGridColumn1334.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1334.RowLayoutColumnInfo.OriginY = 22;
            ultraGridColumn1335.Header.VisiblePosition = 12;
            ultraGridColumn1335.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1335.RowLayoutColumnInfo.OriginY = 24;
            ultraGridColumn1336.Header.VisiblePosition = 13;
            ultraGridColumn1336.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1336.RowLayoutColumnInfo.OriginY = 26;
            ultraGridColumn1337.Header.VisiblePosition = 14;
            ultraGridColumn1337.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1337.RowLayoutColumnInfo.OriginY = 28;
            ultraGridBand48.Columns.AddRange(new object[] {
            ultraGridColumn1323,
            ultraGridColumn1324,
            ultraGridColumn1325,
            ultraGridColumn1326,
            ultraGridColumn1327,
            ultraGridColumn1328,
            ultraGridColumn1329,
            ultraGridColumn1330,
            ultraGridColumn1331,
            ultraGridColumn1332,
            ultraGridColumn1333,
            ultraGridColumn1334,
            ultraGridColumn1335,
            ultraGridColumn1336,
            ultraGridColumn1337});
            ultraGridBand48.UseRowLayout = true;
            this.dgODPAYMENTDATA.DisplayLayout.BandsSerializer.Add(ultraGridBand48);
            this.dgODPAYMENTDATA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgODPAYMENTDATA.Location = new System.Drawing.Point(16, 8);
            this.dgODPAYMENTDATA.Name = "dgODPAYMENTDATA";
            this.dgODPAYMENTDATA.Size = new System.Drawing.Size(368, 688);
            this.dgODPAYMENTDATA.TabIndex = 4;
            this.dgODPAYMENTDATA.Text = "Datos de pago";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.lvMessages);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1180, 738);
            // 
            // lvMessages
            // 
            this.lvMessages.AutoArrange = false;
            this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Mensajes});
            this.lvMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMessages.Location = new System.Drawing.Point(0, 0);
            this.lvMessages.MultiSelect = false;
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.Size = new System.Drawing.Size(1180, 738);
            this.lvMessages.TabIndex = 0;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            // 
            // Mensajes
            // 
            this.Mensajes.Width = 1024;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(1184, 764);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Pedido";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Frames";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Datos [1]";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = "Datos [2]";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "Datos [3]";
            ultraTab6.TabPage = this.ultraTabPageControl7;
            ultraTab6.Text = "Datos [4]";
            ultraTab7.TabPage = this.ultraTabPageControl2;
            ultraTab7.Text = "Mensajes de error";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1180, 738);
            // 
            // OrderCheckerForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1184, 764);
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "OrderCheckerForm";
            this.Text = "OrderCheckerForm";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
            this.ultraExpandableGroupBox3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgODJOBSODFRAMESJOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
            this.ultraExpandableGroupBox2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgODJOBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgODORDERDATA)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgODORDERDATAODFRAMES)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCustomerData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDealerData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid5)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgODDELIVERYMETHOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODBILLINGDATA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODPAYMENTMETHOD)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgODRECIPIENTDATA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODRETAILDATA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODKIOSKDATA)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgODPAYMENTDATA)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
