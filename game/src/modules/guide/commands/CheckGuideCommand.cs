/*
 * Command that asks GuideModel to try triggering a guide, then runs the base command execution
 * with the same parameter.
 */
using game.modules.equip.event_handlers;
using game.modules.team.views;
using teltabex.mvc;
using teltabex.assistants.events;
using teltabex.assistants.ui;
using game.modules.activity.views;
using game.modules.guide.model;

namespace game.modules.guide.commands
{
    using game.modules.guide.model;
    using teltabex.mvc;

    public class CheckGuideCommand : WCommand
    {
        public CheckGuideCommand()
            : base()
        { }

        public override void execute(object param)
        {
            // The guide check runs before base.execute and does not use param.
            mvcCharge.fetchModel<GuideModel>().tryTriggerGuide();

            base.execute(param);
        }
    }
}
