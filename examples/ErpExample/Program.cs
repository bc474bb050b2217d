/*
 * Validates two group-creation requests against their data-annotation attributes and prints each
 * name with "valid" or its joined error messages. It then chains two conditions onto a predicate
 * from PredicateConstructor.Criar and filters four names with it through IQueryable.Where.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Draberix.Erp.Api.RequestModels;
using Draberix.Erp.Core.Expressions;

namespace ErpExample
{
    public static class Program
    {
        public static void Main()
        {
            foreach (var request in new[] { new CreateGroupRequest { Name = "Caixa", CompanyId = 1 }, new CreateGroupRequest { Name = "caixa-2" } })
            {
                var results = new List<ValidationResult>();
                // Passing true checks every validation attribute on each property. With false,
                // only Required attributes would be checked.
                var valid = Validator.TryValidateObject(request, new ValidationContext(request), results, true);
                Console.WriteLine($"{request.Name}: {(valid ? "valid" : string.Join(" ", results.Select(r => r.ErrorMessage)))}");
            }

            var names = new[] { "Cafe", "Cha", "Pao de queijo", "Suco" };
            var filter = PredicateConstructor.Criar<string>().And(n => n.Length > 3).And(n => !n.StartsWith("S"));
            Console.WriteLine("Filtered: " + string.Join(", ", names.AsQueryable().Where(filter)));
        }
    }
}
