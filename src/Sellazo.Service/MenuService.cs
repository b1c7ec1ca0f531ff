/*
 * Menu service exposing MenuDTO objects, with every operation inherited unchanged from
 * RepositoryService over an IMenuRepository.
 */
using Sellazo.Application.DTO;
using Sellazo.Domain;
using Sellazo.Domain.Entities;
using Sellazo.Domain.Repositories;
using Sellazo.Service.Core;

namespace Sellazo.Service
{
    public class MenuService : RepositoryService<Menu, MenuDTO, int>, IMenuService
    {
        public MenuService(IMenuRepository repository)
            : base(repository)
        {
        }
    }
}
