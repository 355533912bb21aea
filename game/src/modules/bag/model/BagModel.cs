/*
 * Keeps the client-side copy of the player's bag and sends every bag request to the server. Socket
 * handlers registered in _initModel fill m_dicItems, allEquips and allItems. A full BAG_INFO reply
 * rebuilds both lists, while SYNC_BAGITEM applies removals, updates and additions in that order.
 * Both then rerun the derived checks and notify the "allItems" binding that views listen to.
 * requestInitBagInfo must run before any bag reply arrives, because it creates and clears the id
 * dictionary that _addToBag reads. Helpers rank equipment by level requirement, fight power, god
 * flag and quality for views and role logic.
 */
namespace game.modules.bag.model
{
	using System;
	using System.Collections.Generic;
	using game.common.model;
	using game.common.utils;
	using game.common.vo;
	using game.modules.bag.model.vo;
	using game.modules.config.models;
	using game.modules.config.models.dbvo;
	using game.modules.equip.commands;
	using game.modules.roleModule.model;
	using game.service.data;
	using game.service.protocols;
	using game.service.socket;
	using game.service;
	using UnityEngine;
	using teltabex.assistants.ui;

	public class BagModel : BradaVikModel
	{
		/// <summary>
		/// Slot sent as EquipPosition by the two single-item use requests; it is read at send time,
		/// so it must hold the right value before those calls.
		/// </summary>
		public int postionForEquip;
		private CEquipmentDBModel m_equipDB;
		/// <summary>
		/// Entries whose config type is 1; a new list is assigned on every full bag reply, so
		/// references taken earlier keep the old contents.
		/// </summary>
		public List<BagItemVO> allEquips = new List<BagItemVO>();
		/// <summary>
		/// Entries whose config type is 2, kept ordered by _sortByQuality after full loads and
		/// after syncs that add items.
		/// </summary>
		public List<BagItemVO> allItems = new List<BagItemVO>();
		/// <summary>
		/// Capacity reported by the server; checkBagFull compares it with the equipment count only.
		/// </summary>
		public int PackSize = 0;
		/// <summary>
		/// True while at least one pet template's compound cost is covered by held items;
		/// recomputed by _checkCanExchangeGhost.
		/// </summary>
		public bool CanExchangeGhost;
		public bool GodMonsterFood;

		private equip.model.EquipModel m_equipModel;
		private mainModule.model.MainModel m_mainModel;

		/// <summary>
		/// Every recorded entry by its server instance ItemId, including entries whose config type
		/// is neither 1 nor 2. It is null until requestInitBagInfo runs.
		/// </summary>
		private Dictionary<int, BagItemVO> m_dicItems;


		public BagModel()
		{
		}

		protected override void _initModel()
		{
			base._initModel();
			this.m_mainModel = this.mvcCharge.fetchModel<mainModule.model.MainModel>();
			this.m_equipDB = this.mvcCharge.fetchModel<CEquipmentDBModel>();
			this.m_equipModel = this.mvcCharge.fetchModel<equip.model.EquipModel>();
			this.addSocketCallBack(SocketCommands.BAG_INFO, this._onBagDataReceived);
			this.addSocketCallBack(SocketCommands.USE_ITEM, this._onItemUsed);
			this.addSocketCallBack(SocketCommands.SELL_ITEM, this._onItemSelled);
			this.addSocketCallBack(SocketCommands.BAG_EXTENDPACKAGE_DATA, this._MsgExtendPackageResult);
			this.addSocketCallBack(SocketCommands.SYNC_BAGITEM, this._syncBagItem);
		}

		public void requestInitBagInfo()
		{
			// Clearing here, not in the reply handler, is what lets the following BAG_INFO reply
			// re-add every item; otherwise _addToBag would drop every id it already knows.
			m_dicItems = new Dictionary<int, BagItemVO>();
			var bag_msg = new MsgPackItemInfoData();
			bag_msg.CharacterId = this.m_mainModel.roleInfo.CharacterId;
			this.sendSocket(SocketCommands.BAG_INFO, bag_msg);
		}

		/// <summary>
		/// Same as requestInitBagInfo, so it also empties the id index until the reply arrives.
		/// </summary>
		public void requestBagInfo()
		{
			this.requestInitBagInfo();
		}
        
		private void _onBagDataReceived(SocketReceivedCommandCell cell)
		{
			var bag_msg = cell.getData<MsgPackItemInfoResult>();
			this.PackSize = bag_msg.PackSize;
			// The server sends the whole bag, so both lists start empty and are refilled in reply
			// order.
			allEquips = new List<BagItemVO>();
			allItems = new List<BagItemVO>();
			foreach (SturctItemInfo it in bag_msg.ItemInfo)
			{
				_addToBag(it);
			}
			// Only allItems is sorted here; allEquips keeps reply order until getEquipsForBag
			// sorts it.
			this.allItems.Sort(this._sortByQuality);
			var m_roleModel = this.mvcCharge.fetchModel<RoleModel>();
			// Derived state is recomputed after the lists are final, and the allItems binding is
			// notified last.
			m_roleModel.checkBetterEquips();
			this._checkCanExchangeGhost();
			this._checkGodMonsterFood();
			this.updateBinding("allItems");
            
		}

		private void _syncBagItem(SocketReceivedCommandCell cell)
		{
			// Removals run first, then updates, then additions; an id removed and re-added in one
			// message therefore ends up present.
			var packChange = cell.getData<MsgSysPackChangeResult>();
			if (packChange.ItemIds.Count > 0)
			{
				foreach (int id in packChange.ItemIds)
				{
					this._removeBagItem(id);
				}
			}
			if (packChange.ItemInfos.Count > 0)
			{
				foreach (SturctItemInfo it in packChange.ItemInfos)
				{
					_updateBagItem(it);
				}
			}
			if (packChange.NewItemInfos.Count > 0)
			{
				foreach (SturctItemInfo it in packChange.NewItemInfos)
				{
					_addToBag(it);
				}
				// Re-sorted only when new items were added; updated stacks keep their position.
				this.allItems.Sort(this._sortByQuality);
			}
			// The checks and the notification run even when the message changed nothing.
			var m_roleModel = this.mvcCharge.fetchModel<RoleModel>();
			m_roleModel.checkBetterEquips();
			this._checkCanExchangeGhost();
			this._checkGodMonsterFood();
			this.updateBinding("allItems");
		}

		private void _checkCanExchangeGhost()
		{
			// Scans every pet template and stops at the first whose compoundNeedItem is held at
			// least compoundNeedCounts times, summed over all stacks. Example: a cost of 50 with
			// stacks of 30 and 25 gives 55, so the flag becomes true.
			var petModel = this.mvcCharge.fetchModel<CPetTemplateDBModel>();
			Dictionary<int, ObjectVO> dicCollection = petModel.getCollection();
			bool previous = CanExchangeGhost;
			this.CanExchangeGhost = false;
			foreach (var kv in dicCollection)
			{
				var db = (CPetTemplateVO)kv.Value;
				if (this.getItemCounts(db.compoundNeedItem) >= db.compoundNeedCounts)
				{
					this.CanExchangeGhost = true;
					break;
				}
			}
			// Notifies only on a change, unlike _checkGodMonsterFood, which notifies every time.
			if (previous != CanExchangeGhost)
			{
				this.updateBinding("CanExchangeGhost");
			}
		}
		private void _checkGodMonsterFood()
		{
			// Resets the flag to false and notifies on every call, so listeners refresh after each
			// bag load or sync.
			this.GodMonsterFood = false;
			this.updateBinding("GodMonsterFood");
		}
		/// <summary>
		/// Sets the flag when the item is held at all. It notifies and returns true only when that
		/// changes the flag from previous.
		/// </summary>
		private bool _checkGodMonsterFoodEnough(int id, bool previous)
		{
			if (this.getItemCounts(id) > 0)
			{
				this.GodMonsterFood = true;
				if (previous != GodMonsterFood)
				{
					this.updateBinding("GodMonsterFood");
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Uses count units of an item by its instance id, with no equip position, type or pet set.
		/// </summary>
		public void requestUseItem(int ItemId, int count)
		{
			var msg = new MsgUseItemData();
			msg.CharacterId = m_mainModel.roleId;
			msg.ItemId = ItemId;
			msg.ItemCount = count;
			this.sendSocket(SocketCommands.USE_ITEM, msg);
		}

		/// <summary>
		/// Uses one unit with EquipType 1 and the current postionForEquip, with no PetId.
		/// </summary>
		public void requestUseItem(BagItemVO bagItemVO)
		{
			var msg = new MsgUseItemData();
			msg.CharacterId = m_mainModel.roleId;
			msg.ItemId = bagItemVO.info.ItemId;
			msg.ItemCount = 1;
			msg.EquipPosition = this.postionForEquip;
            msg.EquipType = 1;
			this.sendSocket(SocketCommands.USE_ITEM, msg);
		}
		/// <summary>
		/// Same as the previous overload but with EquipType 2 and the given PetId.
		/// </summary>
		public void requestUseItem(BagItemVO bagItemVO, int PetId)
		{
			var msg = new MsgUseItemData();
			msg.CharacterId = m_mainModel.roleId;
			msg.ItemId = bagItemVO.info.ItemId;
			msg.ItemCount = 1;
			msg.EquipPosition = this.postionForEquip;
            msg.EquipType = 2;
            msg.PetId = PetId;
			this.sendSocket(SocketCommands.USE_ITEM, msg);
		}

		private void _onItemUsed(SocketReceivedCommandCell cell)
		{
			var msg = cell.getData<MsgUseItemResult>();
            // The server reports failure as the string "FALSE"; its ResultInfo text is shown and
            // nothing else happens.
            if( msg.Result == "FALSE")
            {
                PopUpTextManager.getInstance().add(msg.ResultInfo);
                return;
            }
            // Only item types 1 and 2 are handled; any other type is ignored after a success.
            if (msg.ItemType == 1)
            {
                //装备
                this.sendCommand<RefreshEquipsInfoOnwareCommand>(true);
            }
            else if (msg.ItemType == 2)
            {
                //道具
                 foreach (var o in msg.LootInfo)
				{
                    if( o.Coin > 0)
                    {
                        PopUpTextManager.getInstance().add("获得" + o.Coin + "银币");
                    }
                    if( o.ItemId > 0)
                    {
                        CEquipmentVO eq = m_equipDB.getCEquipmentVO(o.ItemId);
                        if( eq != null)
                        {
                            PopUpTextManager.getInstance().add("获得" + Utils.getRichColorTextByQuality(eq.name, o.ItemQuality) + "x" + o.ItemCount);
                        }
                    }
                    if( o.PetTempletId > 0)
                    {
                        CPetTemplateVO petCfg = this.mvcCharge.fetchModel<CPetTemplateDBModel>().getCPetTemplateVO(o.PetTempletId);
                        if( petCfg != null)
                        {
                           PopUpTextManager.getInstance().add("获得元神" + Utils.getRichColorTextByQuality(petCfg.name,petCfg.quality));
                        }
                    }
				}
            }
		}

		/// <summary>
		/// Sells the whole stack, taking the count from ItemStack rather than asking for a
		/// quantity.
		/// </summary>
		public void requestSaleItem(BagItemVO bagItemVO)
		{
			var msg = new MsgSellItemData();
			msg.CharacterId = m_mainModel.roleId;
			var sti = new StructSellItem();
			sti.ItemCount = bagItemVO.info.ItemStack;
			sti.ItemId = bagItemVO.info.ItemId;
			msg.SellItems.Add(sti);
			this.sendSocket(SocketCommands.SELL_ITEM, msg);
		}
		public void requestSaleItems(int ItemId, int cnts)
		{
			var msg = new MsgSellItemData();
			msg.CharacterId = m_mainModel.roleId;
			var sti = new StructSellItem();
			sti.ItemCount = cnts;
			sti.ItemId = ItemId;
			msg.SellItems.Add(sti);
			this.sendSocket(SocketCommands.SELL_ITEM, msg);
		}
		/// <summary>
		/// Packs every given entry into one sell message, each with its full stack; an empty list
		/// still sends a message with no entries.
		/// </summary>
		public void requestSaleItems(List<BagItemVO> its)
		{
			var msg = new MsgSellItemData();
			msg.CharacterId = m_mainModel.roleId;
			foreach (var bagItemVO in its)
			{
				var sti = new StructSellItem();
				sti.ItemCount = bagItemVO.info.ItemStack;
				sti.ItemId = bagItemVO.info.ItemId;
				msg.SellItems.Add(sti);
			}
			this.sendSocket(SocketCommands.SELL_ITEM, msg);
		}
		private void _onItemSelled(SocketReceivedCommandCell cell)
		{
			var msg = cell.getData<MsgSellItemResult>();
			// Success is the string "TRUE"; any other value is treated as failure.
			if (msg.Result == "TRUE")
			{
                PopUpTextManager.getInstance().add("物品出售，获得银币:" + msg.Coin);
                // On success the whole bag is reloaded rather than the sold entries being removed
                // locally.
                requestBagInfo();
			}
			else
			{
				 PopUpTextManager.getInstance().add("[FF2F2F]物品出售失败！[-]");
			}
		}

		public void request_MsgExtendPackageData()
		{
			var msg = new MsgExtendPackageData();
			msg.CharacterId = m_mainModel.roleId;
			this.sendSocket(SocketCommands.BAG_EXTENDPACKAGE_DATA, msg);
		}

		private void _MsgExtendPackageResult(SocketCommandCell cell)
		{
			var msg = cell.getData<MsgExtendPackageResult>();
			if (msg.Result == "TRUE")
			{
				// PackSize is set and announced from this reply before the reload, whose BAG_INFO
				// reply sets it again.
				this.PackSize = msg.PackageCount;
				this.updateBinding("PackSize");
				this.requestBagInfo();

				PopUpTextManager.getInstance().add("背包扩展成功");
			}
			else
			{
				PopUpTextManager.getInstance().add("[FF2F2F]" + msg.ResultMsg + "[-]");
			}
		}
        
		private BagItemVO _addToBag(SturctItemInfo it)
		{
			// Duplicate instance ids are ignored and return null, so the first copy stays.
			if (this.m_dicItems.ContainsKey(it.ItemId))
			{
				return null;
			}
			var vo = new BagItemVO();
			// Config is looked up by template id; without a config the entry is neither listed nor
			// indexed.
			vo.cdata = this.m_equipDB.getCEquipmentVO(it.ItemTempletId);
			if (vo.cdata == null)
			{
                return null;
			}
			vo.info = it;
			if (vo.cdata.type == 1)
			{
				this.allEquips.Add(vo);
				int blessValue = 0;
				// BlessValue is the sum of all wish values; for example values 3, 0 and 5 give 8.
				foreach (int wv in it.ItemWishValues)
				{
					blessValue += wv;
				}
				vo.BlessValue = blessValue;
				// Reading the first base attribute can throw, for example on an empty attribute
				// list; the exception is printed and a fixed placeholder description stored so
				// loading continues.
				try
				{
					vo.mainPropDesc = this.m_equipModel.getEquipMainProp(vo.info.Attribute.BaseAttribute[0]);
				}
				catch (Exception e)
				{
                    MonoBehaviour.print("装备无主属性:" + vo.cdata.name + ":" + vo.cdata.id + e.Message);
                    vo.mainPropDesc = "主属性丢失";
				}
			}
			else if (vo.cdata.type == 2)
			{
				this.allItems.Add(vo);
			}
			// Indexed after the type check, so entries of other types are tracked by id even
			// though no list shows them.
			this.m_dicItems.Add(vo.info.ItemId, vo);
			return vo;
		}
		/// <summary>
		/// Only entries already indexed are updated; unknown ids are dropped. cdata and
		/// mainPropDesc stay as they were when the entry was added.
		/// </summary>
		private void _updateBagItem(SturctItemInfo it)
		{
			BagItemVO vo = null;
			this.m_dicItems.TryGetValue(it.ItemId, out vo);
			if (vo == null)
			{
				return;
			}
			vo.info = it;
			int blessValue = 0;
			foreach (int w in it.ItemWishValues)
			{
				blessValue += w;
			}
			vo.BlessValue = blessValue;

		}
		private void _removeBagItem(int itemId)
		{
			BagItemVO it = null;
			this.m_dicItems.TryGetValue(itemId, out it);
			if (it == null)
			{
				return;
			}
			this.m_dicItems.Remove(itemId);
			// An entry sits in at most one list, so the equipment list is tried first and the item
			// list only if it was not there.
			int j = this.allEquips.IndexOf(it);
			if (j > -1)
			{
				this.allEquips.Remove(it);
			}
			else if (this.allItems.IndexOf(it) > -1)
			{
				this.allItems.Remove(it);
			}
		}

		/// <summary>
		/// Positions 7 and 9 are folded onto 6 and 8 before matching, and a professionRequire of 0
		/// matches every profession. The result is a new list, so sorting it leaves allEquips
		/// unchanged.
		/// </summary>
		public List<BagItemVO> getEquipsByBodyType(int Profession, int EquipPosition, bool bSort = false)
		{
			if (EquipPosition == 7)
			{
				EquipPosition = 6;
			}
			else if (EquipPosition == 9)
			{
				EquipPosition = 8;
			}
            List<BagItemVO> els = new List<BagItemVO>();
            if (this.allEquips != null)
            {
                foreach (BagItemVO eq in this.allEquips)
                {
                    if (eq.cdata.professionRequire == 0 || eq.cdata.professionRequire == Profession)
                    {
                        if (eq.cdata.bodyType == EquipPosition)
                        {
                            els.Add(eq);
                        }
                    }
                }
            }
			if (bSort)
			{
				els.Sort(this._sortOnPower);
			}
			return els;
		}
		/// <summary>
		/// A null bvo stands for an empty slot: with level 0, power -1 and quality -1, any
		/// candidate with a level requirement above 0 or a fight power of 0 or more counts as
		/// better. If bvo does not fit this profession, any candidate at all makes the answer true.
		/// </summary>
		public bool hasBetterEquipThan(BagItemVO bvo, int Profession, int pos)
		{
			int nPower, nQlt, nGod, nLv;
			SturctItemInfo it;
			var els = this.getEquipsByBodyType(Profession, pos);
			if (bvo == null)
			{
				nPower = -1;
				nQlt = -1;
				nGod = 0;
				nLv = 0;
			}
			else
			{
				if (bvo.cdata.professionRequire != 0 && bvo.cdata.professionRequire != Profession && els.Count > 0)
				{
					return true;
				}
				it = bvo.info;
				nPower = it.ItemFightPower;
				nQlt = it.ItemQulity;
				nGod = it.ItemGodFlg;
				nLv = bvo.cdata.levelRequire;
			}
			foreach (var hv in els)
			{
				if (this.isBetterThan(hv.info, hv.cdata.levelRequire, nPower, nQlt, nGod, nLv))
				{
					return true;
				}
			}
			return false;
		}
		public bool isBetterThan(BagItemVO voa, BagItemVO vob)
		{
			return this.isBetterThan(voa.info, voa.cdata.levelRequire, vob.info, vob.cdata.levelRequire);
		}
		public bool isBetterThan(SturctItemInfo a, int aLv, SturctItemInfo b, int bLv)
		{
			return this.isBetterThan(a, aLv, b.ItemFightPower, b.ItemQulity, b.ItemGodFlg, bLv);
		}
		/// <summary>
		/// Compares level requirement, then fight power, then god flag, then quality, and returns
		/// true only if a is strictly ahead at the first difference; a full tie is false. Example:
		/// levels 30 and 30, powers 500 and 480 give true without looking further.
		/// </summary>
		public bool isBetterThan(SturctItemInfo a, int aLv, int nPower, int nQlt, int nGod, int bLv)
		{
			if (aLv > bLv)
			{
				return true;
			}
			if (aLv < bLv)
			{
				return false;
			}
			if (a.ItemFightPower > nPower)
			{
				return true;
			}
			if (a.ItemFightPower < nPower)
			{
				return false;
			}
			if (a.ItemGodFlg > nGod)
			{
				return true;
			}
			if (a.ItemGodFlg < nGod)
			{
				return false;
			}
			if (a.ItemQulity > nQlt)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Orders by the same keys as isBetterThan, each descending, so the strongest equipment
		/// comes first.
		/// </summary>
		private int _sortOnPower(BagItemVO it1, BagItemVO it2)
		{
			if (it1.cdata.levelRequire > it2.cdata.levelRequire)
			{
				return -1;
			}
			else if (it1.cdata.levelRequire < it2.cdata.levelRequire)
			{
				return 1;
			}
			else
			{
				if (it1.info.ItemFightPower > it2.info.ItemFightPower)
				{
					return -1;
				}
				else if (it1.info.ItemFightPower < it2.info.ItemFightPower)
				{
					return 1;
				}
				else
				{
					if (it1.info.ItemGodFlg > it2.info.ItemGodFlg)
					{
						return -1;
					}
					else if (it1.info.ItemGodFlg < it2.info.ItemGodFlg)
					{
						return 1;
					}
					else
					{
						if (it1.info.ItemQulity > it2.info.ItemQulity)
						{
							return -1;
						}
						else if (it1.info.ItemQulity < it2.info.ItemQulity)
						{
							return 1;
						}
					}
				}
			}
			return 0;
		}


		/// <summary>
		/// nQ of 0 or below returns allEquips itself, sorted in place, so the model's own order
		/// changes; a positive nQ returns a new filtered list.
		/// </summary>
		public List<BagItemVO> getEquipsForBag(int nQ)
		{
			List<BagItemVO> rt;
			if (nQ > 0)
			{
				rt = new List<BagItemVO>();
				foreach (BagItemVO bvo in this.allEquips)
				{
					if (bvo.info.ItemQulity == nQ)
					{
						rt.Add(bvo);
					}
				}
			}
			else
			{
				rt = this.allEquips;
			}
			rt.Sort(this._sortForBag);
			return rt;
		}
		/// <summary>
		/// God flag 1 comes before 0, then higher quality, higher level requirement, lower bodyType
		/// and higher ItemStreng. God flags other than 0 and 1 fall through to the quality test.
		/// </summary>
		private int _sortForBag(BagItemVO it1, BagItemVO it2)
		{
			if (it1.info.ItemGodFlg == 1 && it2.info.ItemGodFlg == 0)
			{
				return -1;
			}
			if (it1.info.ItemGodFlg == 0 && it2.info.ItemGodFlg == 1)
			{
				return 1;
			}
			if (it1.info.ItemQulity > it2.info.ItemQulity)
			{
				return -1;
			}
			if (it1.info.ItemQulity < it2.info.ItemQulity)
			{
				return 1;
			}
			else
			{
				if (it1.cdata.levelRequire > it2.cdata.levelRequire)
				{
					return -1;
				}
				else if (it1.cdata.levelRequire < it2.cdata.levelRequire)
				{
					return 1;
				}
				else
				{
					if (it1.cdata.bodyType < it2.cdata.bodyType)
					{
						return -1;
					}
					else if (it1.cdata.bodyType > it2.cdata.bodyType)
					{
						return 1;
					}
					else
					{
						if (it1.info.ItemStreng > it2.info.ItemStreng)
						{
							return -1;
						}
						if (it1.info.ItemStreng < it2.info.ItemStreng)
						{
							return 1;
						}
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// Higher quality first, then lower config id; for example qualities 5 and 3 put the 5
		/// first, and two quality-3 entries with ids 20 and 12 put 12 first.
		/// </summary>
		private int _sortByQuality(BagItemVO a, BagItemVO b)
		{
			if (a.info.ItemQulity < b.info.ItemQulity)
			{
				return 1;
			}
			else if (a.info.ItemQulity == b.info.ItemQulity)
			{
				if (a.cdata.id > b.cdata.id)
				{
					return 1;
				}
				else if (a.cdata.id < b.cdata.id)
				{
					return -1;
				}
				else
				{
					return 0;
				}
			}
			return -1;
		}

		/// <summary>
		/// Counts only equipment against PackSize; n is the number about to be added. Example:
		/// PackSize 50, 48 equips and n 2 give true.
		/// </summary>
		public bool checkBagFull(int n = 0)
		{
			return this.PackSize <= (this.allEquips.Count + n);
		}
		/// <summary>
		/// Sums the stacks of every entry with this config id; returns 0 when none match.
		/// </summary>
		public int getItemCounts(int id)
		{
			int nret = 0;
			foreach (var it in this.allItems)
			{
				if (it.cdata.id == id)
				{
					nret += it.info.ItemStack;
				}
			}
			return nret;
		}
		/// <summary>
		/// The out value is the last matching entry, or null if none match.
		/// </summary>
		public int getItemCounts(int id, out BagItemVO vo)
		{
			int nret = 0;
			vo = null;
			foreach (var it in this.allItems)
			{
				if (it.cdata.id == id)
				{
					nret += it.info.ItemStack;
					vo = it;
				}
			}
			return nret;
		}
		public BagItemVO getItemByCid(int cid)
		{
			foreach (var it in this.allItems)
			{
				if (it.cdata.id == cid)
				{
					return it;
				}
			}
			return null;
		}

		/// <summary>
		/// Writes count into every matching stack, not a share of it, and sends nothing to the
		/// server.
		/// </summary>
		public void setItemCounts(int id, int count)
		{
			foreach (var it in this.allItems)
			{
				if (it.cdata.id == id)
				{
					it.info.ItemStack = count;
				}
			}
		}

		public override void dispose()
		{
			this.m_equipDB = null;
			this.m_mainModel = null;
			base.dispose();
		}
	}

}
