using System;
using System.Collections;
using System.Reflection;
using game.common.commands;
using game.modules.config.models;
using game.modules.loginModule.models;
using teltabex.mvc;

namespace game.modules.config.commands
{
    /// <summary>
    /// The decoded config tables: each table goes to the DB model named after it (table "CX" to CXDBModel;
    /// a table without a model is skipped). Then the loading is hidden and the login goes on.
    /// </summary>
    public class InitDBListCommand : WCommand
    {
        public override void execute(object param)
        {
            MethodInfo fetchModel = typeof(MVCCharge).GetMethod("fetchModel");
            foreach (DictionaryEntry table in (Hashtable)param)
            {
                Type model = Type.GetType("game.modules.config.models." + table.Key + "DBModel");
                if (model != null)
                {
                    ((DBModel)fetchModel.MakeGenericMethod(model).Invoke(mvcCharge, null)).parse(table.Value);
                }
            }
            sendCommand<ShowLoadingCommand>();
            mvcCharge.fetchModel<LoginModel>().onDBReady();
            base.execute(param);
        }
    }
}
