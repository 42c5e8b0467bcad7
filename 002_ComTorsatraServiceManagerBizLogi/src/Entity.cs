/*
 * Base for objects identified by a BLBaseGUID; the parameterless constructor leaves Id null.
 */
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public abstract class Entity
    {
        protected Entity()
        {
        }

        protected Entity(BLBaseGUID id)
        {
            Id = id;
        }

        public BLBaseGUID Id { get; set; }
    }
}
