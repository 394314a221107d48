// Stand-in for the framework's action handling (GUIFrameworkLibrary.Web), which is not to be had:
// action handlers and the action pad that calls them, dialogs that perform an action with the
// parameter that the configuration server gives, and the mappings between parameter and controls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CALBEREL.Atlas.Visualization;

namespace CALBEREL.GUI.Framework
{
    /// <summary>
    /// Joins a field of an action's parameter to a control.
    /// </summary>
    public abstract class FRWMapping
    {
        public virtual void SetCaption(string a_caption)
        {
        }

        public virtual void SetValue(object a_value)
        {
        }

        public virtual object GetValue()
        {
            return null;
        }
    }

    /// <summary>
    /// A label that shows the caption of a parameter field.
    /// </summary>
    public class FRWMappingLabel : FRWMapping
    {
        private readonly Label label;

        public FRWMappingLabel(Label a_label)
        {
            label = a_label;
        }

        public override void SetCaption(string a_caption)
        {
            label.Text = a_caption;
        }
    }

    /// <summary>
    /// A radio button that shows a boolean parameter field, captioned by it.
    /// </summary>
    public class FRWMappingRadioButton : FRWMapping
    {
        private readonly RadioButton radioButton;

        public FRWMappingRadioButton(RadioButton a_radioButton)
        {
            radioButton = a_radioButton;
        }

        public override void SetCaption(string a_caption)
        {
            radioButton.Text = a_caption;
        }

        public override void SetValue(object a_value)
        {
            radioButton.Checked = (bool)a_value;
        }

        public override object GetValue()
        {
            return radioButton.Checked;
        }
    }

    /// <summary>
    /// A parameter field by name, with the control that shows it.
    /// </summary>
    public class FRWParamMapping
    {
        public FRWParamMapping(string a_paramName, FRWMapping a_mapping, object a_tag)
        {
            ParamName = a_paramName;
            Mapping = a_mapping;
        }

        public string ParamName { get; private set; }
        public FRWMapping Mapping { get; private set; }
    }
}

namespace CALBEREL.GUI.Framework.Web
{
    public interface IPerformActionModal
    {
    }

    public interface IPerformActionModalFixedSize : IPerformActionModal
    {
        int ModalHeight { get; }
        int ModalWidth { get; }
    }

    public interface IFRWActionPad
    {
        void RegisterExecutionHandler(FRWActionExecutionHandlerWeb a_handler);
    }

    /// <summary>
    /// Executes the actions of one object type that the action pad hands it.
    /// </summary>
    public abstract class FRWActionExecutionHandlerWeb
    {
        protected FRWActionExecutionHandlerWeb(Page a_page)
        {
            Page = a_page;
        }

        public Page Page { get; private set; }

        public DetailView DetailView
        {
            get { return ((IApplicationMainFormConfiguration)Page).DetailView; }
        }

        public abstract string ObjectType { get; }

        public abstract bool ExecuteAction(IATVisualObject a_avObject, string a_actionID);

        protected void RefreshTree()
        {
            ((IApplicationMainFormConfiguration)Page).RefreshTree();
        }
    }

    /// <summary>
    /// Executes an action on the server and shows its result through the main form.
    /// </summary>
    public class FRWActionUtilServiceWeb
    {
        private readonly IApplicationMainFormConfiguration form;

        public FRWActionUtilServiceWeb(Page a_page)
        {
            form = (IApplicationMainFormConfiguration)a_page;
        }

        public IATVisualResultObject ExecuteAction(IATVisualObject a_object, string a_actionId, object a_param)
        {
            return FRWClientConnector.Instance.ActionManager.ExecuteAction(string.Empty, string.Empty, a_object.ParentID, a_object.ID, a_object.ObjectType, a_actionId, a_param);
        }

        /// <summary>
        /// Shows the success text and calls back, or shows the error.
        /// </summary>
        public bool EvalActionResult(IATVisualResultObject a_result, string a_successText, Action a_onSuccess)
        {
            if (!a_result.Success)
            {
                form.ShowError(a_result.ErrorText);
                return false;
            }
            form.ShowMessage(a_successText);
            if (a_onSuccess != null)
                a_onSuccess();
            return true;
        }
    }

    /// <summary>
    /// Lists the server's actions for the shown node and the selected object; a click goes to the
    /// handlers of the object's type, and an action that none claims opens the server's dialog.
    /// </summary>
    public class FRWActionPad : WebControl, IFRWActionPad, IPostBackEventHandler
    {
        private readonly List<FRWActionExecutionHandlerWeb> handlers = new List<FRWActionExecutionHandlerWeb>();

        public void RegisterExecutionHandler(FRWActionExecutionHandlerWeb a_handler)
        {
            handlers.Add(a_handler);
        }

        private DetailView DetailView
        {
            get { return ((IApplicationMainFormConfiguration)Page).DetailView; }
        }

        private IEnumerable<IATVisualObject> Objects()
        {
            DetailView view = DetailView;
            if (view.ResourceObjectInfo == null || (view.DisplayInformation != null && !view.DisplayInformation.ShowActionList))
                yield break;
            IATVisualObject node = FRWClientConnector.Instance.ActionManager.GetObject(view.ResourceObjectInfo.ID);
            if (node != null)
                yield return node;
            IATVisualObject selected = view.SelectedObjectID == null ? null : FRWClientConnector.Instance.ActionManager.GetObject(view.SelectedObjectID);
            if (selected != null && selected != node)
                yield return selected;
        }

        /// <summary>
        /// The objects as the page showed them, so that a click acts on what the user saw.
        /// </summary>
        private string[][] Shown
        {
            get { return (string[][])ViewState["Shown"] ?? new string[0][]; }
            set { ViewState["Shown"] = value; }
        }

        public void RaisePostBackEvent(string a_eventArgument)
        {
            string[] parts = a_eventArgument.Split('|');
            string[] shown = Array.Find(Shown, o => o[1] == parts[0]);
            if (shown == null)
                return;
            VisualObject target = new VisualObject(shown[0], shown[1], shown[2], shown[3], false) { Description = shown[4] };
            target.ObjectData = FRWClientConnector.Instance.ActionManager.GetObject(target.ID)?.ObjectData;
            foreach (FRWActionExecutionHandlerWeb handler in handlers)
                if (handler.ObjectType == target.ObjectType && handler.ExecuteAction(target, parts[1]))
                    return;
            foreach (ServerAction action in FRWClientConnector.Instance.ActionManager.GetActions(target.ObjectType))
                if (action.ID == parts[1] && action.Dialog != null)
                    DetailView.ShowSubDialog(action.Dialog, action.ID, new ATVisualObjectInfo(target.ParentID, target.ID, target.ObjectType));
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Shown = Objects().Select(o => new[] { o.ParentID, o.ID, o.ObjectType, o.Name, o.Description }).ToArray();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<ul class=\"actionpad\">");
            foreach (string[] target in Shown)
                foreach (ServerAction action in FRWClientConnector.Instance.ActionManager.GetActions(target[2]))
                    writer.Write("<li><a href=\"javascript:" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, target[1] + "|" + action.ID)) + "\">" + HttpUtility.HtmlEncode(action.Text) + "</a></li>");
            writer.Write("</ul>");
        }
    }

    /// <summary>
    /// A dialog that performs one action on the object it was opened for.
    /// </summary>
    public abstract class CtrlPerformAction : UserControl
    {
        internal DetailViewDialog Dialog;

        public DetailView DetailView
        {
            get { return DetailView.Find(this); }
        }

        protected ActionAdapter ActionAdapter { get; private set; }

        /// <summary>
        /// The object the dialog was opened for.
        /// </summary>
        protected ATVisualObjectInfo ObjectInfo
        {
            get { return Dialog.ObjectInfo; }
        }

        /// <summary>
        /// The action whose parameter the dialog edits; by default the one it was opened with.
        /// </summary>
        protected virtual string GetActionID()
        {
            return Dialog.ActionID;
        }

        protected abstract void InitializeCtrl();

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            ActionAdapter = new ActionAdapter(Page, Dialog, GetActionID());
        }

        protected override void OnLoad(EventArgs e)
        {
            InitializeCtrl();
            base.OnLoad(e);
            DataBind();
        }

        protected void ShowError(string a_text)
        {
            ((IApplicationMainFormConfiguration)Page).ShowError(a_text);
        }

        protected bool EvalActionResult(IATVisualResultObject a_result, string a_successText, Action a_onSuccess)
        {
            return new FRWActionUtilServiceWeb(Page).EvalActionResult(a_result, a_successText, a_onSuccess);
        }

        /// <summary>
        /// On success shows the text and closes the dialog; else shows the error and stays.
        /// </summary>
        protected void EvalActionResultAndReturn(IATVisualResultObject a_result, string a_successText)
        {
            EvalActionResult(a_result, a_successText, () => DetailView.Return(true));
        }
    }

    /// <summary>
    /// Fetches a dialog's action parameter once per opening, keeps it across postbacks, binds it to
    /// the mapped controls and executes the action with it.
    /// </summary>
    public class ActionAdapter
    {
        private readonly Page page;
        private readonly DetailViewDialog dialog;
        private readonly string actionId;
        private readonly List<FRWParamMapping> mappings = new List<FRWParamMapping>();

        public ActionAdapter(Page a_page, DetailViewDialog a_dialog, string a_actionId)
        {
            page = a_page;
            dialog = a_dialog;
            actionId = a_actionId;
        }

        public object GetParam()
        {
            return GetParam(false);
        }

        public object GetParam(bool a_refresh)
        {
            if (a_refresh || page.Session[dialog.Key] == null)
                page.Session[dialog.Key] = FRWClientConnector.Instance.ActionManager.GetActionParameter(string.Empty, string.Empty, dialog.ObjectInfo.ParentID, dialog.ObjectInfo.ID, actionId);
            return page.Session[dialog.Key];
        }

        public void SetParamInfo(string a_paramName, FRWMapping a_mapping)
        {
            a_mapping.SetCaption(FRWClientConnector.Instance.ActionManager.GetParamCaption(actionId, a_paramName));
        }

        public void AddParamMapping(FRWParamMapping a_mapping)
        {
            mappings.Add(a_mapping);
        }

        public void BindData()
        {
            object param = GetParam();
            foreach (FRWParamMapping m in mappings)
            {
                SetParamInfo(m.ParamName, m.Mapping);
                m.Mapping.SetValue(param.GetType().GetProperty(m.ParamName).GetValue(param, null));
            }
        }

        /// <summary>
        /// Executes the action, with the mapped controls' values read back into the parameter first when asked.
        /// </summary>
        public IATVisualResultObject ExecuteAction(bool a_readBack)
        {
            object param = GetParam();
            if (a_readBack)
                foreach (FRWParamMapping m in mappings)
                    param.GetType().GetProperty(m.ParamName).SetValue(param, m.Mapping.GetValue(), null);
            return FRWClientConnector.Instance.ActionManager.ExecuteAction(string.Empty, string.Empty, dialog.ObjectInfo.ParentID, dialog.ObjectInfo.ID, dialog.ObjectInfo.ObjectType, actionId, param);
        }
    }
}
