/*
 * Runs an end-to-end demo. It builds the app from ExampleModule, creates two clients, a plan and
 * two records, then closes the one record flagged as an alarm and prints each result as JSON.
 * Services are resolved by interface from the provider that AbpApplicationFactory returns. That
 * factory's assembly scan picks up WxMessagePrinter as an ITransientDependency, so it prints each
 * MessageCenterWxRecordEto published on the local distributed bus.
 */
using System.Text.Json;
using Volo.Abp;
using Volo.Abp.EventBus.Distributed;
using Zalvotia.Ics.AlarmClose.Infos;
using Zalvotia.Ics.GasConsumption;
using Zalvotia.Ics.GasConsumption.Infos;
using Zalvotia.Ics.GasConsumption.Records;
using Zalvotia.Ics.MessageCenter.Records.Etos;

var app = AbpApplicationFactory.Create<ExampleModule>();
var clients = app.GetRequiredService<IGasConsumptionClientAppService>();
var records = app.GetRequiredService<IGasConsumptionRecordAppService>();
var alarms = app.GetRequiredService<IAlarmCloseAppService>();
var boiler = await clients.CreateAsync(new() { Code = "C1", Name = "Boiler", MessageCenterGroupId = Guid.NewGuid() });
// Creates an empty client and then fills it through UpdateAsync, so this client has no
// MessageCenterGroupId.
await clients.UpdateAsync((await clients.CreateAsync(new())).Id, new() { Code = "C2", Name = "Kiln" });
await app.GetRequiredService<IGasConsumptionPlanAppService>().CreateAsync(new() { ClientId = boiler.Id, PlantTime = DateTime.Today, Value = 100 });
await records.CreateAsync(new() { ClientId = boiler.Id, Num = 60, Value = 60, PlanValue = 100, RecordTime = DateTime.Now });
await records.CreateAsync(new() { ClientId = boiler.Id, Num = 130, Value = 70, MonthSum = 60, PlanValue = 100, RecordTime = DateTime.Now });

// Single throws unless exactly one record comes back flagged as an alarm.
var alarm = (await records.GetListAsync(new() { OnlyAlarm = true })).Items.Single();
Print((await clients.GetListAsync(new())).Items);
Print(alarm);
Print(await alarms.CloseAsync(alarm.Id, new() { IsClosed = true, CloserName = "Li" }));
Print(await alarms.GetRateAsync());
Print(await clients.GetAsync(boiler.Id));

static void Print(object value) => Console.WriteLine(JsonSerializer.Serialize(value));

[DependsOn(typeof(GasConsumptionApplicationModule))]
public class ExampleModule : AbpModule;

public class WxMessagePrinter : IDistributedEventHandler<MessageCenterWxRecordEto>, ITransientDependency
{
    public Task HandleEventAsync(MessageCenterWxRecordEto e) => Task.Run(() => Console.WriteLine($"WeChat to {e.GroupId}: {e.ClientName}, {e.AlarmType}, {e.Remark}"));
}
