/*
 * Input for creating or updating a client: four strings, each initialized with null!, which only
 * quiets the compiler, so each stays null at runtime until a caller sets it.
 */
using System;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.RoofBolter.Infos.Dtos
{
    [Serializable]
    public class CreateUpdateRoofBolterClientDto /* Used to create/update a RoofBolterClientDto */
    {
        public string Name { get; set; } = null!;
        
        public string Code { get; set; } = null!;
        
        public string Password { get; set; } = null!;
        
        public string Remark { get; set; } = null!;
    }
}
