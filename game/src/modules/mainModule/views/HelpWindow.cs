/*
 * Shows help text in a window on the top layer, looking up the description by the help id passed
 * to show and replacing each %n% with two line breaks.
 */
using System;

using UnityEngine;

using teltabex.mvc;
using teltabex.display;
using teltabex.assistants.ui.layers;
using game.modules.config.models.dbvo;
using game.modules.config.models;


namespace game.modules.mainModule.views {
    public class HelpWindow : WWindow {
        public HelpWindow() {
            
        }

        protected override void _addToDisplay() {
            TopLayer.Instance.add(this);
        }

        public override void show(object param = null) {
            base.show(param);

            // The parameter must be a boxed int; unboxing null or another type throws.
            CHelpVO cHelpVO = mvcCharge.fetchModel<CHelpDBModel>().getCHelpVO((int)param);
			//替换%n%
			getChildComponentByName<UILabel>("txtDesc").text = cHelpVO.description.Replace("%n%","\n\n");
            
        }
    }
}
