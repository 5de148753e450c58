/*
 * Defines how record and detail entities map to their output DTOs, and how create-or-update DTOs
 * map back onto entities.
 */
using AutoMapper;
using Zalvotia.Ics.TestRoomBill.Records;
using Zalvotia.Ics.TestRoomBill.Records.Dtos;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.TestRoomBill;

public class TestRoomBillApplicationAutoMapperProfile : Profile,IScopedDependency
{
    public TestRoomBillApplicationAutoMapperProfile()
    {
        CreateMap<TestRoomBillRecord,TestRoomBillRecordDto>();
        // MemberList.Source makes configuration validation require that each source DTO member
        // maps to an entity member.
        CreateMap<CreateUpdateTestRoomBillRecordDto,TestRoomBillRecord>(MemberList.Source);
        CreateMap<TestRoomBillDetail,TestRoomBillDetailDto>();
        // Id and RecordId are ignored, so mapping an incoming DTO never sets the detail's key or
        // parent record.
        CreateMap<CreateUpdateTestRoomBillDetailDto,TestRoomBillDetail>(MemberList.Source)
            .ForMember(_ => _.Id, opts => 
                opts.Ignore())
            .ForMember(_ => _.RecordId, 
                opts => 
                    opts.Ignore());
    }
}
