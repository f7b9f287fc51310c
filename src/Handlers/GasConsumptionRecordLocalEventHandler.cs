/*
 * Reacts to each change of a gas consumption record by updating its client's highest reading and
 * recomputing the record's alarm flag. When the flag turns on, it publishes a message center event
 * on the distributed bus. The client lookup runs with the tenant filter off, and the message is
 * built from the client and the record together.
 */
using System;
using Zalvotia.Ics.GasConsumption.Infos;
using Zalvotia.Ics.GasConsumption.Localization;
using Zalvotia.Ics.GasConsumption.Records;
using Zalvotia.Ics.MessageCenter.Records.Etos;
using JetBrains.Annotations;
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities.Events;
using Volo.Abp.EventBus;
using Volo.Abp.EventBus.Distributed;
using Volo.Abp.Guids;
using Volo.Abp.Json;
using Volo.Abp.MultiTenancy;
using Volo.Abp.ObjectMapping;
using Volo.Abp.Threading;
using System.Threading.Tasks;

namespace Zalvotia.Ics.GasConsumption.Handlers;

public class GasConsumptionRecordLocalEventHandler(
    IDataFilter dataFilter,
    IGasConsumptionClientRepository clientRepository,
    IDistributedEventBus distributedEventBus,
    IJsonSerializer jsonSerializer,
    IStringLocalizerFactory stringLocalizerFactory)
    : ILocalEventHandler<EntityChangedEventData<GasConsumptionRecord>>,
        ITransientDependency
{
    private readonly IDataFilter DataFilter = dataFilter;
    private readonly IGasConsumptionClientRepository _clientRepository = clientRepository;
    private readonly IDistributedEventBus DistributedEventBus = distributedEventBus;
    private readonly IJsonSerializer JsonSerializer = jsonSerializer;
    
    /// <summary>
    /// Localizer for the module's resource; it supplies the alarm type and remark text of the
    /// outgoing message.
    /// </summary>
    private readonly IStringLocalizer L = stringLocalizerFactory.Create<GasConsumptionResource>();

    public virtual async Task HandleEventAsync(EntityChangedEventData<GasConsumptionRecord> eventData)
    {
        var entity = eventData.Entity;
        // The flag is captured before it is recomputed, so the handler can tell a new alarm from
        // one that was already set.
        var oldIsAlarm = entity.IsAlarm;
        // With the tenant filter off, the client is found by id whatever tenant is current;
        // GetAsync throws if no client has that id.
        using (DataFilter.Disable<IMultiTenant>())
        {
            var client = await _clientRepository.GetAsync(entity.ClientId);
            
            // CurrentNum only ever moves up: a record with a lower Num leaves it unchanged.
            if (client.CurrentNum < entity.Num)
            {
                client.CurrentNum = entity.Num;
            }

            // Example: MonthSum 80, Value 30 and PlanValue 100 give 110 > 100, so IsAlarm is true.
            entity.IsAlarm = entity.MonthSum + entity.Value > entity.PlanValue;
            // A message goes out only on a false-to-true change, so a record that stays in alarm
            // is not reported again.
            if (entity.IsAlarm != oldIsAlarm && entity.IsAlarm)
            {
                await SendWxMessageAsync(client, entity);
            }
        }
    }

    private async Task SendWxMessageAsync(Zalvotia.Ics.GasConsumption.Infos.GasConsumptionClient client, Zalvotia.Ics.GasConsumption.Records.GasConsumptionRecord record)
    {
        // Clients without a message group get no message.
        if (client.MessageCenterGroupId == null)
        {
            return;
        }

        var @event = new MessageCenterWxRecordEto()
        {
            Module = "GasConsumption",
            TenantId = client.TenantId,
            SourceData = JsonSerializer.Serialize(record),
            Header = "",
            ClientName = client.Name,
            AlarmType = L["MessageCenterWxRecordAlarmType"],
            AlarmTime = record.RecordTime,
            GroupId = client.MessageCenterGroupId.Value,
            Remark = L["MessageCenterWxRecordRemark", record.MonthSum],
            Url = ""
        };
        
        await DistributedEventBus.PublishAsync(@event);
    }
}
