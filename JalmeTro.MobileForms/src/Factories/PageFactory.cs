/*
 * Creates form controls through ControlFactory's registrations and keeps one instance per guid in
 * a static cache, so later requests reuse the same control. Each request relabels localizable
 * forms and clears navigation forms. The context overload then initializes the form and yields
 * null when that fails. ClearControls disposes every cached form and empties the cache.
 */
using System.Collections;
using System.Windows.Forms;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;
using log4net;

namespace JalmeTro.MobileForms.Factories
{
    public class PageFactory : ControlFactory
    {
        private static readonly Hashtable formHashtable = new Hashtable();
        private static readonly ILog logger = Logging.GetLogger(typeof(PageFactory));

        public static Control GetForm(string guid)
        {
            if (PageFactory.formHashtable[guid] != null)
            {
                if (formHashtable[guid] is ILocalizable)
                {
                    (formHashtable[guid] as ILocalizable).SetLabels();
                }
                return InitForm(formHashtable[guid] as Control);
            }
            
            
            // Only a registered guid whose type has a parameterless constructor yields a control.
            // A null result is not cached, so the next call tries again.
            Control control = ControlFactory.Request(guid) as Control;
            if(control != null)
            {
                formHashtable.Add(guid, control);
            }
            return InitForm(control);
        }

        public static Control GetForm(string guid, Context context)
        {
            Control control = GetForm(guid);

            if (control is ILocalizable)
            {
                (control as ILocalizable).SetLabels();
            }

            if (control is INavigationForm)
            {
                (control as INavigationForm).ClearControl();
                // A failed InitControl returns null, but the form stays cached for the next
                // request.
                if (!(control as INavigationForm).InitControl(context))
                {
                    return null;
                }
            }

            return control;
        }
        
        private static Control InitForm(Control control)
        {
            if (control is INavigationForm)
            {
                (control as INavigationForm).ClearControl();
            }
            return control;
        }

        public static void ClearControls()
        {
            foreach (Control control in formHashtable.Values)
            {
                control.Dispose();
            }
            formHashtable.Clear();
        }
    }
}
