/*
 * Menu entity built on Entity, holding an application code and link name.
 */
using System;
using Sellazo.Domain.Core;

namespace Sellazo.Domain.Entities
{
    public class Menu : Entity
    {
        public String ApplicationCode { get; set; }
        public String LinkName { get; set; }
    }
}
