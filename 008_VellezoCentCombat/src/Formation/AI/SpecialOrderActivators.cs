using Vellezo.Cent.Combat.Formation.Engagement.Special;

namespace Vellezo.Cent.Combat.Formation.AI
{
    /// <summary>
    /// Wraps one order so the AI can fire it without knowing its type. The order is activated
    /// before its Id is read.
    /// </summary>
    public class SpecialOrderActivatorExtraMomentum : ISpecialOrderActivator
    {
        private SpecialOrderExtraMomentum order;

        public SpecialOrderActivatorExtraMomentum(SpecialOrderExtraMomentum order)
        {
            this.order = order;
        }

        /// <summary>
        /// Activates the selected order on the related Battalion, and provides the Id of the activated order (that can be null)
        /// </summary>
        public string Activate()
        {
            order.Activate();
            return order.BaseSettings.Id;
        }
    }

    public class SpecialOrderActivatorFury : ISpecialOrderActivator
    {
        private SpecialOrderFury order;

        public SpecialOrderActivatorFury(SpecialOrderFury order)
        {
            this.order = order;
        }

        /// <summary>
        /// Activates the selected order on the related Battalion, and provides the Id of the activated order (that can be null)
        /// </summary>
        public string Activate()
        {
            order.Activate();
            return order.BaseSettings.Id;
        }
    }

    /// <summary>
    /// Stands for choosing no order. It activates nothing and returns an empty string instead of an
    /// Id.
    /// </summary>
    public class SpecialOrderActivatorNull : ISpecialOrderActivator
    {
        public string Activate()
        {
            return string.Empty;
        }
    }

    public class SpecialOrderActivatorShieldPush : ISpecialOrderActivator
    {
        private SpecialOrderShieldPush order;

        public SpecialOrderActivatorShieldPush(SpecialOrderShieldPush order)
        {
            this.order = order;
        }

        /// <summary>
        /// Activates the selected order on the related Battalion, and provides the Id of the activated order (that can be null)
        /// </summary>
        public string Activate()
        {
            order.Activate();
            return order.BaseSettings.Id;
        }
    }
}
