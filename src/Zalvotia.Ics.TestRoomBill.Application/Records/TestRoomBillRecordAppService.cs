/*
 * Exposes create, read, update, delete and list operations for test-room bill records and their
 * detail rows, with each operation guarded by a named permission policy. Lists can be narrowed by
 * exact matches on record fields. On create, the record and every detail get IDs. On update,
 * incoming details are mapped onto the record's stored detail rows in their Num order. Reads
 * return details sorted by Num, the same order that update uses.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.TestRoomBill.Localization;
using Zalvotia.Ics.TestRoomBill.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TestRoomBill;

namespace Zalvotia.Ics.TestRoomBill.Records
{
    public class TestRoomBillRecordAppService : CrudAppService<TestRoomBillRecord, TestRoomBillRecordDto, Guid, TestRoomBillRecordGetListInput, CreateUpdateTestRoomBillRecordDto, CreateUpdateTestRoomBillRecordDto>, ITestRoomBillRecordAppService
    {
        /// <summary>
        /// Reading a single record and listing records share the base policy name, while each write
        /// operation has its own suffixed policy.
        /// </summary>
        protected override string GetPolicyName { get; set; } = "TestRoomBill.TestRoomBillRecord";
        protected override string GetListPolicyName { get; set; } = "TestRoomBill.TestRoomBillRecord";
        protected override string CreatePolicyName { get; set; } = "TestRoomBill.TestRoomBillRecord.Create";
        protected override string UpdatePolicyName { get; set; } = "TestRoomBill.TestRoomBillRecord.Update";
        protected override string DeletePolicyName { get; set; } = "TestRoomBill.TestRoomBillRecord.Delete";
        private readonly ITestRoomBillRecordRepository _repository;
        private readonly ITestRoomBillDetailRepository _detailRepository;

        public TestRoomBillRecordAppService(ITestRoomBillRecordRepository repository, ITestRoomBillDetailRepository detailRepository)
            : base(repository)
        {
            _repository = repository;
            LocalizationResource = typeof(TestRoomBillResource);
            // Makes object mapping use this module's mapping configuration.
            ObjectMapperContext = typeof(TestRoomBillApplicationModule);
            _detailRepository = detailRepository;
        }

        /// <summary>
        /// Each filter is applied only when its input is non-null. An empty string still filters,
        /// matching only records whose field equals the empty string.
        /// </summary>
        protected override async Task<IQueryable<TestRoomBillRecord>> CreateFilteredQueryAsync(TestRoomBillRecordGetListInput input)
        {
            return (await base.CreateFilteredQueryAsync(input))
               .WhereIf(input.EntrustSerialNumber != null, x => x.EntrustSerialNumber == input.EntrustSerialNumber)
               .WhereIf(input.EntrustNumber != null, x => x.EntrustNumber == input.EntrustNumber)
               .WhereIf(input.ProjectNumber != null, x => x.ProjectNumber == input.ProjectNumber)
               .WhereIf(input.EntrustCompany != null, x => x.EntrustCompany == input.EntrustCompany)
               .WhereIf(input.WitnessCompany != null, x => x.WitnessCompany == input.WitnessCompany)
               .WhereIf(input.TestCompanyName != null, x => x.TestCompanyName == input.TestCompanyName)
               .WhereIf(input.ConstructionCompany != null, x => x.ConstructionCompany == input.ConstructionCompany)
               .WhereIf(input.ProjectName != null, x => x.ProjectName == input.ProjectName)
               .WhereIf(input.SampleBillNo != null, x => x.SampleBillNo == input.SampleBillNo)
               .WhereIf(input.SampleName != null, x => x.SampleName == input.SampleName)
               .WhereIf(input.ReportNumber != null, x => x.ReportNumber == input.ReportNumber);
        }
		protected override async Task<TestRoomBillRecord> MapToEntityAsync(CreateUpdateTestRoomBillRecordDto createInput)
        {
            var entity = ObjectMapper.Map<CreateUpdateTestRoomBillRecordDto, TestRoomBillRecord>(createInput);
            
            // The record gets its Guid before its details do.
            SetIdForGuids(entity);
            foreach (var detail in entity.Details)
            {
                // Passing true means a detail's Id is set only when it still holds the default
                // value.
                EntityHelper.TrySetId(detail, () => GuidGenerator.Create(), true);
            }
            return entity;
        }
        
        protected override async Task MapToEntityAsync(CreateUpdateTestRoomBillRecordDto updateInput, TestRoomBillRecord entity)
        {
            ObjectMapper.Map(updateInput, entity);
            // Existing rows are sorted by Num and cut to the incoming count. For example, with 3
            // stored rows and 2 incoming details, the two lowest-Num rows are overwritten and the
            // third is left out of the collection.
            var detailRecords = (await _detailRepository.GetListAsync(_ => _.RecordId == entity.Id)).OrderBy(_ => _.Num).Take(updateInput.Details.Count).ToList();
            for (int i = 0; i < updateInput.Details.Count; i++)
            {
                // When the input has more details than stored rows, a new detail object is
                // appended. The list grows by one on each pass, so index i always exists before
                // the mapping. For example, with 3 stored rows and 4 incoming, the 4th detail gets
                // a fresh object.
                if (i == detailRecords.Count) detailRecords.Add(new());
                ObjectMapper.Map(updateInput.Details[i], detailRecords[i]);
            }
            entity.Details = detailRecords;
        }

        protected override async Task<TestRoomBillRecord> GetEntityByIdAsync(Guid id)
        {
            var entity = await Repository.GetAsync(id);
            // Sorting by Num gives the same order that the update mapping relies on.
            entity.Details = entity.Details.OrderBy(_ => _.Num).ToList();
            return entity;
        }
    }
}
