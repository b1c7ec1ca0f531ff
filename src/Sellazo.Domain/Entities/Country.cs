/*
 * Country entity built on DelEntity, carrying only a name.
 */
using System;
using Sellazo.Domain.Core;

namespace Sellazo.Domain.Entities
{
    public class Country : DelEntity
    {

        public String Name { get; set; }


    }
}
