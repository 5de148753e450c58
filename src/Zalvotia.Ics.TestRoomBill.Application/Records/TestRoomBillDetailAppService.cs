/*
 * Serves create, read, update, delete and paged-list operations for bill detail entities,
 * inheriting the standard behaviour from the ABP CRUD base class. Its only customisation narrows
 * list queries to one parent record when the input names one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomBill.Localization;
using Zalvotia.Ics.TestRoomBill.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoomBill.Records;

public class TestRoomBillDetailAppService : CrudAppService<TestRoomBillDetail, TestRoomBillDetailDto, 
        Guid, TestRoomBillDetailGetListInput, CreateUpdateTestRoomBillDetailDto, CreateUpdateTestRoomBillDetailDto>,
    ITestRoomBillDetailAppService
{
    private readonly ITestRoomBillDetailRepository _repository;
    
    public TestRoomBillDetailAppService(ITestRoomBillDetailRepository repository) : base(repository)
    {   
        _repository = repository;
        // The mapper context must match the type under which this module registers its AutoMapper
        // profile.
        LocalizationResource = typeof(TestRoomBillResource);
        ObjectMapperContext = typeof(TestRoomBillApplicationModule);
    }       

    protected override async Task<IQueryable<TestRoomBillDetail>> CreateFilteredQueryAsync(TestRoomBillDetailGetListInput input)
    {
        // WhereIf adds the filter only when RecordId has a value, so a null RecordId lists details
        // of every record.
        return (await base.CreateFilteredQueryAsync(input))
            .WhereIf(input.RecordId.HasValue, x => x.RecordId == input.RecordId);
    }
}
