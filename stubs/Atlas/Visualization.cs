// Stand-in for the core library's visual object model (CALBEREL.Atlas.Visualization and
// CALBEREL.Atlas.Common): the objects of the configuration server's navigation tree, their
// parameters, results and filters; only what the module and the other stand-ins call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace CALBEREL.Atlas.Common
{
    /// <summary>
    /// A visitor that a visual object hands itself to.
    /// </summary>
    public interface IATVisitor
    {
        object Visit(Visualization.IATVisualObject node, object param);
    }
}

namespace CALBEREL.Atlas.Visualization
{
    using CALBEREL.Atlas.Common;

    public interface IATVisualObject
    {
        string ID { get; }
        string ParentID { get; }
        string ObjectType { get; }
        string Name { get; }
        string Description { get; }
        object ObjectData { get; }
        bool IsContainer();
        object Visit(IATVisitor visitor, object param);
    }

    public interface IATVisualResourceContainer : IATVisualObject
    {
        IATVisualResourceCollection GetResources();
    }

    public interface IATVisualResourceCollection : IEnumerable
    {
        int Count { get; }
    }

    /// <summary>
    /// The outcome of an action: an error text, or none on success.
    /// </summary>
    public interface IATVisualResultObject
    {
        bool Success { get; }
        string ErrorText { get; }
    }

    /// <summary>
    /// The outcome of an action with the parameter it answered.
    /// </summary>
    public interface IATVisualActionResult : IATVisualResultObject
    {
        object Param { get; }
    }

    [Serializable]
    public class ATVisualObjectInfo
    {
        public ATVisualObjectInfo(string a_parentId, string a_id, string a_objectType)
        {
            ParentID = a_parentId;
            ID = a_id;
            ObjectType = a_objectType;
        }

        public string ParentID { get; private set; }
        public string ID { get; private set; }
        public string ObjectType { get; private set; }
    }

    [Serializable]
    public class ATVisualParamString
    {
        public ATVisualParamString(string a_value)
        {
            Value = a_value;
        }

        public string Value { get; set; }
    }

    public static class ATVisualFilterService
    {
        public enum Operators
        {
            Equal,
            Contains,
        }
    }

    public interface IATVisualFilterElement
    {
        string Name { get; }
        ATVisualFilterService.Operators CompareOperator { get; set; }
        string FilterValue { get; set; }
    }

    /// <summary>
    /// The conditions that a list's resources must all meet.
    /// </summary>
    [Serializable]
    public class ATVisualFilter
    {
        [Serializable]
        private class Element : IATVisualFilterElement
        {
            public string Name { get; set; }
            public ATVisualFilterService.Operators CompareOperator { get; set; }
            public string FilterValue { get; set; }
        }

        private readonly List<IATVisualFilterElement> elements = new List<IATVisualFilterElement>();

        public IList<IATVisualFilterElement> Elements
        {
            get { return elements; }
        }

        public IATVisualFilterElement AddFilterElement(string a_name)
        {
            Element element = new Element { Name = a_name };
            elements.Add(element);
            return element;
        }

        public void RemoveAllFilterElements()
        {
            elements.Clear();
        }
    }
}
