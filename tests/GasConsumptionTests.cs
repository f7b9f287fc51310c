/*
 * xUnit tests that build the app from TestModule and drive the client, record, plan and
 * alarm-close services through their interfaces. TestModule registers Sent, a singleton that
 * collects each published message event so the tests can count them. RecordAsync gives every test
 * its setup: a new client plus one record with Num 7, MonthSum 50 and PlanValue 100.
 */
using Volo.Abp;
using Volo.Abp.EventBus.Distributed;
using Xunit;
using Zalvotia.Ics.AlarmClose.Infos;
using Zalvotia.Ics.GasConsumption.Infos;
using Zalvotia.Ics.GasConsumption.Records.Dtos;
using Zalvotia.Ics.MessageCenter.Records.Etos;

namespace Zalvotia.Ics.GasConsumption.Records;

[DependsOn(typeof(GasConsumptionApplicationModule))]
public class TestModule : AbpModule
{
    /// <summary>
    /// Runs after the assembly scan in AbpApplicationFactory.Create, so this singleton is the last
    /// registration and GetRequiredService resolves it.
    /// </summary>
    public override void ConfigureServices(ServiceConfigurationContext context) =>
        context.Services.AddSingleton<IDistributedEventHandler<MessageCenterWxRecordEto>, Sent>();
}

public class Sent : List<MessageCenterWxRecordEto>, IDistributedEventHandler<MessageCenterWxRecordEto>
{
    public Task HandleEventAsync(MessageCenterWxRecordEto eventData) => Task.Run(() => Add(eventData));
}

public class GasConsumptionTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own provider and empty stores.
    /// </summary>
    private readonly IServiceProvider _app = AbpApplicationFactory.Create<TestModule>();
    private IGasConsumptionClientAppService Clients => _app.GetRequiredService<IGasConsumptionClientAppService>();
    private IGasConsumptionRecordAppService Records => _app.GetRequiredService<IGasConsumptionRecordAppService>();

    private async Task<GasConsumptionRecordDto> RecordAsync(string name, double value, Guid? groupId = null)
    {
        var client = await Clients.CreateAsync(new() { Code = name, Name = name, MessageCenterGroupId = groupId });
        return await Records.CreateAsync(new() { ClientId = client.Id, Num = 7, Value = value, MonthSum = 50, PlanValue = 100, RecordTime = DateTime.Now });
    }

    [Fact]
    public async Task Crud_gets_this_months_plan_and_sum_and_lists_filter()
    {
        var id = (await RecordAsync("Boiler", 30)).ClientId;
        var kilnId = (await RecordAsync("Kiln", 60)).ClientId;
        // This record is dated last month, and the MonthSum check below expects it to be left out.
        await Records.CreateAsync(new() { ClientId = id, Value = 5, RecordTime = DateTime.Today.AddMonths(-1) });
        var plans = _app.GetRequiredService<IGasConsumptionPlanAppService>();
        // Plans for last, this and next month with values 79, 80 and 81, plus one for Kiln, so 80
        // is this month's only Boiler plan.
        foreach (var (clientId, months) in new[] { (id, -1), (id, 0), (id, 1), (kilnId, 0) })
        {
            await plans.CreateAsync(new() { ClientId = clientId, PlantTime = DateTime.Today.AddMonths(months), Value = 80 + months });
        }

        var client = await Clients.GetAsync(id);
        // The test expects 80, this month's plan, and 30, the Value of this month's only Boiler
        // record; the record's MonthSum input of 50 and last month's 5 are not counted.
        Assert.Equal((80d, 30d), (client.PlanValue, client.MonthSum));
        Assert.Single((await plans.GetListAsync(new() { ClientId = id, StartTime = DateTime.Today, EndTime = DateTime.Today.AddDays(1) })).Items);
        Assert.Single((await Clients.GetListAsync(new() { Filter = "Kil" })).Items);
        Assert.Single((await Records.GetListAsync(new() { OnlyAlarm = true, ClientId = id })).Items);
        await Assert.ThrowsAsync<EntityNotFoundException>(() => Clients.GetAsync(Guid.NewGuid()));
    }

    [Fact]
    public async Task Over_plan_record_alarms_once_and_messages_the_clients_group()
    {
        var groupId = Guid.NewGuid();
        var record = await RecordAsync("Boiler", 60, groupId);
        await RecordAsync("Kiln", 60);
        // Re-saves the Boiler record with Value 70; with the Kiln client having no group, the next
        // assertion expects one message overall.
        await Records.UpdateAsync(record.Id, new() { ClientId = record.ClientId, Value = 70 });
        var sent = Assert.Single((Sent)_app.GetRequiredService<IDistributedEventHandler<MessageCenterWxRecordEto>>());
        Assert.Equal(7, (await Clients.GetAsync(record.ClientId)).CurrentNum);
        Assert.Equal((groupId, "Over plan"), (sent.GroupId, sent.AlarmType));
    }

    [Fact]
    public async Task Close_is_read_back_and_counted_in_the_rate()
    {
        var alarms = _app.GetRequiredService<IAlarmCloseAppService>();
        Assert.Equal(100, (await alarms.GetRateAsync()).Value);
        var id = (await RecordAsync("Boiler", 1)).Id;
        await RecordAsync("Kiln", 1);
        // One of the two records is closed, so the rate is expected to be 50.
        await alarms.CloseAsync(id, new() { IsClosed = true, CloserName = "Li" });
        var info = await alarms.GetAsync(id);
        var rate = await alarms.GetRateAsync();
        Assert.Equal((true, "Li", 50d, "Alarm close rate"), (info.IsClosed, info.CloserName, rate.Value, rate.Name));
        // FeatureChecker answers false for any name, so with a name set GetRateAsync is expected
        // to return null.
        GasConsumptionAlarmCloseAppService.FeatureName = "GasConsumption.AlarmClose";
        var disabledRate = await alarms.GetRateAsync();
        // Resets the name before asserting, so a failing assertion cannot leave the static value
        // set for later tests.
        GasConsumptionAlarmCloseAppService.FeatureName = null;
        Assert.Null(disabledRate);
    }
}
