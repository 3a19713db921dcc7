/*
 * Turns a list request into a page of DTOs using Dynamic LINQ strings: it filters, counts, then
 * sorts (newest CreationTime first by default) and skips and takes.
 */
using System.Linq.Dynamic.Core;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.RoofBolter;

public static class RoofBolterQueryableExtensions
{
    public static async Task<PagedResultDto<TDto>> ToPagedResultAsync<TEntity, TDto>(
        this IQueryable<TEntity> query, PagedAndSortedResultRequestDto input, Func<TEntity, TDto> toDto)
    {
        foreach (var property in input.GetType().GetProperties().Where(p => p.DeclaringType == input.GetType()))
        {
            var value = property.GetValue(input);
            if (value != null)
            {
                // Strings match by substring and everything else by equality, so PileNo=12 becomes
                // PileNo.Contains(@0); the DeclaringType check above skips the inherited Sorting
                // and paging fields.
                query = query.Where(value is string ? $"{property.Name}.Contains(@0)" : $"{property.Name} == @0", value);
            }
        }
        var totalCount = await query.CountAsync();
        var items = await query.OrderBy(input.Sorting ?? "CreationTime desc")
            .Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync();
        return new PagedResultDto<TDto>(totalCount, items.Select(toDto).ToList());
    }
}
