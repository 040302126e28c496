/*
 * Holds named string constants, one per application type, so callers compare against shared values
 * instead of repeated literals; the values do not share one format, so treat each as an opaque
 * key.
 */
namespace MigrationTool.Api
{
    public static class ApplicationTypes
    {
        public const string Absence = "f9a7e470-b07f-4dd2-baac-c378cc676c9c";

        public const string Time = "a732ee2f-f072-4f85-87d0-b6dcfffdf176";

        public const string VLTime = "c3bb2225-f291-4ef0-8f38-d1c85117b210";

        public const string Expense = "RXhwZW5zZUFwcGxpY2F0aW9u";

        public const string Payslip = "34bd7063-fda1-429b-b4d2-6719f2899e30";

        public const string Mdm = "Master_Data_Management";

        public const string Approval = "ApprovalCenter";

        public const string Autopay = "AutoPay";
    }
}
