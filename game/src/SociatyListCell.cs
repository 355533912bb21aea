/*
 * Fills one guild row of a guild list from a StructGuildInfo. Start looks up the child widgets and
 * hides both rank widgets. Each _updateUI then writes the level, name, leader, power and member
 * count, and shows one of the two rank widgets.
 */
using UnityEngine;
using teltabex.assistants.ui.comps;
using teltabex.display;
using game.service.data;
using teltabex.commands;
using teltabex.assistants.ui;
using teltabex.assistant;
using teltabex.vo;

public class SociatyListCell : WListItem
{
	private UILabel mSociatyName;
	private UILabel mSociatyManagerName;
	private UILabel mSociatyFightPower;	
	private UISprite mSociatyPaiMing0;
	private UILabel mSociatyPaiMing1;	
	public UILabel txtUsers;
	
	
	public SociatyListCell()
	{
		
	}
	
	override protected void Start ()
	{
		base.Start();
		transform.localEulerAngles = new Vector3(0,0,-180);
		mSociatyName = this.getChildComponentByName<UILabel>("SociatyName");
		mSociatyManagerName = this.getChildComponentByName<UILabel>("SociatyManagerName");
		mSociatyFightPower = this.getChildComponentByName<UILabel>("zhandouli");
		mSociatyPaiMing0 = this.getChildComponentByName<UISprite>("paiming0");
		mSociatyPaiMing1 = this.getChildComponentByName<UILabel>("paiming1");
		// Both rank widgets start hidden, so nothing shows until _updateUI has a ranking to choose
		// from.
		mSociatyPaiMing0.gameObject.SetActive(false);
		mSociatyPaiMing1.gameObject.SetActive(false);
	}
	
	override protected void _updateUI (object objParam)
	{
		base._updateUI(objParam);
		StructGuildInfo ri = objParam as StructGuildInfo;
		// The level and guild name sit inside one color tag that [-] closes, so the leader's name
		// keeps the label's default color.
		mSociatyManagerName.text = string.Format("[00ccfc]LV.{0}", ri.GuildLevel) 
			+ " " + ri.GuildName 
			+"[-](盟主："+ri.GuildMasterName+")";
		mSociatyFightPower.text = "战力：" +ri.GuildFightPower;
		txtUsers.text = "人数:" + ri.GuildRoleCounts + "/" + ri.GuildRoleCountsMax;
		// Ranks 1 to 3 show the sprite with a medal image. Any other value, including 0 or a
		// negative one, falls to the default branch, which prints the number in the text label
		// instead.
		switch(ri.GuildRanking)
		{
		case 1:
			mSociatyPaiMing0.gameObject.SetActive(true);
			mSociatyPaiMing1.gameObject.SetActive(false);
			mSociatyPaiMing0.spriteName = "com_DiYiMing";
			break;
		case 2:
			mSociatyPaiMing0.gameObject.SetActive(true);
			mSociatyPaiMing1.gameObject.SetActive(false);
			mSociatyPaiMing0.spriteName = "com_DiErMing";
			break;
		case 3:
			mSociatyPaiMing0.gameObject.SetActive(true);
			mSociatyPaiMing1.gameObject.SetActive(false);
			mSociatyPaiMing0.spriteName = "com_DiSanMing";
			break;
		default:
			mSociatyPaiMing1.gameObject.SetActive(true);
			mSociatyPaiMing0.gameObject.SetActive(false);
			mSociatyPaiMing1.text = ri.GuildRanking.ToString();
			break;
		}
	}
}
