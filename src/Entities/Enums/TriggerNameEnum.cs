/*
 * Before and after hooks around PDF export and printing, for IApplication.GetTrigger.
 */
namespace E3series.Simplify.Entities.Enums
{
    public enum TriggerNameEnum
    {
        BeforeExportPDF,
        AfterExportPDF,
        BeforePrint,
        AfterPrint    
    }
}
