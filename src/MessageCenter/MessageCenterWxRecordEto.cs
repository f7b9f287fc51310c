/*
 * Alarm message event; tests expect GroupId to equal the client's MessageCenterGroupId and
 * AlarmType to be "Over plan", and WxMessagePrinter prints three of its fields.
 */
namespace Zalvotia.Ics.MessageCenter.Records.Etos;

public class MessageCenterWxRecordEto
{
    public string Module { get; set; }
    public Guid? TenantId { get; set; }
    public string SourceData { get; set; }
    public string Header { get; set; }
    public string ClientName { get; set; }
    public string AlarmType { get; set; }
    public DateTime AlarmTime { get; set; }
    public Guid GroupId { get; set; }
    public string Remark { get; set; }
    public string Url { get; set; }
}
