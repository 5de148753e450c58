/*
 * Builds a web host that registers the bill services with an in-memory EF Core database, so data
 * lives only in process memory. It then exposes create, read, update, delete and list HTTP routes
 * for bill records and bill details.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TestRoomBill;
using Zalvotia.Ics.TestRoomBill.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomBill.Records;
using Zalvotia.Ics.TestRoomBill.Records.Dtos;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<TestRoomBillApplicationModule>()
    .AddDbContext<TestRoomBillDbContext>(options => options.UseInMemoryDatabase("TestRoomBill"));
var app = builder.Build();
Map<TestRoomBillRecordAppService, TestRoomBillRecord, TestRoomBillRecordDto, TestRoomBillRecordGetListInput, CreateUpdateTestRoomBillRecordDto>("test-room-bill-record");
Map<TestRoomBillDetailAppService, TestRoomBillDetail, TestRoomBillDetailDto, TestRoomBillDetailGetListInput, CreateUpdateTestRoomBillDetailDto>("test-room-bill-detail");
app.Run();

// Reads the built app, so it can only be called after Build. It maps five routes under
// /api/app/{name}, binds the list query string to TGetListInput and resolves TService for each
// request; for example, DELETE /api/app/test-room-bill-detail/{id} calls DeleteAsync.
void Map<TService, TEntity, TDto, TGetListInput, TInput>(string name)
    where TService : CrudAppService<TEntity, TDto, Guid, TGetListInput, TInput, TInput>
{
    var group = app.MapGroup("/api/app/" + name);
    group.MapGet("/{id}", (Guid id, TService service) => service.GetAsync(id));
    group.MapGet("/", ([AsParameters] TGetListInput input, TService service) => service.GetListAsync(input));
    group.MapPost("/", (TInput input, TService service) => service.CreateAsync(input));
    group.MapPut("/{id}", (Guid id, TInput input, TService service) => service.UpdateAsync(id, input));
    group.MapDelete("/{id}", (Guid id, TService service) => service.DeleteAsync(id));
}
