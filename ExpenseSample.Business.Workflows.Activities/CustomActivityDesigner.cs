/*
 * Gives the expense activities their look; each of them names CustomActivityDesigner in its
 * Designer attribute, and the designer class itself only attaches the theme below.
 */
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Drawing;

namespace ExpenseSample.Business.Workflows.Activities
{
    #region CustomActivityDesignerTheme Class

    public class CustomActivityDesignerTheme : ActivityDesignerTheme
    {
        public CustomActivityDesignerTheme(WorkflowTheme theme)
            : base(theme)
        {
            // Equal start and end colours give a flat white fill with no gradient, drawn with
            // black text and border.
            this.BackColorStart = Color.White;
            this.BackColorEnd = Color.White;
            this.ForeColor = Color.Black;
            this.BorderColor = Color.Black;
        }
    }

    #endregion

    #region CustomActivityDesigner Class
    
    [ActivityDesignerThemeAttribute(typeof(CustomActivityDesignerTheme))]
    public class CustomActivityDesigner : ActivityDesigner
    {
    }
    
    #endregion
}
