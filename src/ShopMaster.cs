/*
 * Defines the shared base for shop entries, whose concrete kind (Gold, Medal or Charge) is
 * reported by Discriminator. The static constructor registers a merged base layout of the three
 * shared fields together with the list of child types. New maps a ShopMasterType back to a blank
 * instance of the matching subclass. GetRewardItems and TryGetHeadgearPack downcast this by its
 * discriminator to reach data specific to each kind. A MasterRepository arrives through IDependent
 * and is kept in _masters for subclasses to use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeneratedCommon;
using OcCommon.Inventories;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public abstract class ShopMaster : IRecordAccessor, IRecordNumberAccessor, IIdentifiable, IDependent<MasterRepository>
    {
        public bool IsNew;
        protected MasterRepository _masters;

        /// <summary>
        /// Gold and Medal each yield a one-item array. Any other kind is cast to ShopMasterCharge:
        /// a HeadgearPack product returns that pack's Items, and any other product returns an empty
        /// sequence.
        /// </summary>
        public IEnumerable<RewardItem> GetRewardItems() {
            if (Discriminator == ShopMasterType.Gold)
                return new []{ ((ShopMasterGold) this).Item };
            else if (Discriminator == ShopMasterType.Medal)
                return new []{ ((ShopMasterMedal) this).Item };
            else if (((ShopMasterCharge) this).Product.Discriminator == ChargeShopProductType.HeadgearPack)
                return ((ChargeShopProductHeadgearPack) ((ShopMasterCharge) this).Product).Items;
            else
                return Enumerable.Empty<RewardItem>();
        }

        /// <summary>
        /// Unlike GetRewardItems, this checks for Charge explicitly, so a non-charge entry or a
        /// charge with another product type gets null instead of a cast.
        /// </summary>
        public ChargeShopProductHeadgearPack TryGetHeadgearPack() {
            if (Discriminator == ShopMasterType.Charge) {
                var charge = (ShopMasterCharge) this;
                if (charge.Product.Discriminator == ChargeShopProductType.HeadgearPack)
                    return (ChargeShopProductHeadgearPack) charge.Product;
            }
            return null;
        }

        /// <summary>
        /// ShopMasterGold and ShopMasterCharge override this, and the value decides which casts the
        /// methods above perform.
        /// </summary>
        public virtual ShopMasterType Discriminator => ShopMasterType.Gold;

        public int Id { get; set; }
        public int Order { get; set; }
        public string Memo { get; set; }

        public ShopMaster(int id = default, int order = default, string memo = default)
        {
            this.Id = id;
            this.Order = order;
            this.Memo = memo;
        }

        /// <summary>
        /// An enum value not listed falls through to default and produces a ShopMasterGold, the
        /// same as Gold.
        /// </summary>
        public static ShopMaster New(ShopMasterType disc)
        {
            switch (disc)
            {
                case ShopMasterType.Medal: return new ShopMasterMedal();
                case ShopMasterType.Charge: return new ShopMasterCharge();
                case ShopMasterType.Gold:
                default: return new ShopMasterGold();
            }
        }

        /// <summary>
        /// Only the shared fields 0-2 are registered here; the type array names the three concrete
        /// kinds, and ShopMasterGold and ShopMasterCharge re-register the same indices and names in
        /// their own layouts.
        /// </summary>
        static ShopMaster()
        {
            TypeRepository.Register(typeof(ShopMaster), new MergedBaseTypeInfo(typeof(ShopMaster), new RecordFieldInfo[]{
            new RecordFieldInfo(typeof(int), "id", 0, true),
            new RecordFieldInfo(typeof(int), "order", 1, true),
            new RecordFieldInfo(typeof(string), "memo", 2, false),
        }, 947654618, new Type[]{ typeof(ShopMasterGold), typeof(ShopMasterMedal), typeof(ShopMasterCharge) }, null));
        }

        /// <summary>
        /// ShopMasterGold and ShopMasterCharge list these interfaces again, so interface calls on
        /// them reach their own versions; this one covers only indices 0-2.
        /// </summary>
        object IRecordAccessor.Get(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return Order;
                case 2: return Memo;
                default: return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return Order;
                default: return default;
            }
        }

        void IRecordAccessor.Set(int index, object value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 1: Order = (int)value; break;
                case 2: Memo = (string)value; break;
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 1: Order = (int)value; break;
            }
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();

        protected MasterRepository MasterRepository => _masters;

        /// <summary>
        /// Only stores the repository; ShopMasterCharge and ShopMasterGold re-implement this to
        /// also pass it on to their nested objects.
        /// </summary>
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            _masters = repository;
        }
    }
}
