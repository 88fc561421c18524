// Stand-in for Windows Workflow Foundation 3 (System.Workflow.*), which Mono ships empty and no
// registry serves: only the types and members this project uses, run simply (see Runtime.cs).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;

namespace System.Workflow.ComponentModel
{
    /// <summary>
    /// Keeps dependency property values per object; a bound property reads and writes through its bind.
    /// </summary>
    public abstract class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();
        private readonly Dictionary<DependencyProperty, ActivityBind> _binds = new Dictionary<DependencyProperty, ActivityBind>();

        /// <summary>The activity from which this object's binds are resolved.</summary>
        internal abstract Activity BindingContext { get; }

        public object GetValue(DependencyProperty dependencyProperty)
        {
            ActivityBind bind;
            if (_binds.TryGetValue(dependencyProperty, out bind))
                return bind.GetRuntimeValue(BindingContext);
            object value;
            return _values.TryGetValue(dependencyProperty, out value) ? value : dependencyProperty.DefaultValue;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            ActivityBind bind;
            if (_binds.TryGetValue(dependencyProperty, out bind))
                bind.SetRuntimeValue(BindingContext, value);
            else
                _values[dependencyProperty] = value;
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind)
        {
            _binds[dependencyProperty] = bind;
        }
    }

    public sealed class DependencyProperty
    {
        private readonly string _name;
        private readonly Type _propertyType;

        private DependencyProperty(string name, Type propertyType)
        {
            _name = name;
            _propertyType = propertyType;
        }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return new DependencyProperty(name, propertyType);
        }

        public string Name { get { return _name; } }

        internal object DefaultValue
        {
            get { return _propertyType.IsValueType ? Activator.CreateInstance(_propertyType) : null; }
        }
    }

    /// <summary>
    /// Binds to the property at Path (dotted) of the nearest enclosing activity named Name, by its
    /// Name or its class name.
    /// </summary>
    public sealed class ActivityBind
    {
        public ActivityBind()
        {
        }

        public ActivityBind(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; set; }
        public string Path { get; set; }

        internal object GetRuntimeValue(Activity holder)
        {
            object target = Source(holder);
            foreach (string step in Path.Split('.'))
                target = Property(target, step).GetValue(target, null);
            return target;
        }

        internal void SetRuntimeValue(Activity holder, object value)
        {
            string[] steps = Path.Split('.');
            object target = Source(holder);
            for (int i = 0; i < steps.Length - 1; i++)
                target = Property(target, steps[i]).GetValue(target, null);
            Property(target, steps[steps.Length - 1]).SetValue(target, value, null);
        }

        private Activity Source(Activity holder)
        {
            for (Activity activity = holder; activity != null; activity = activity.Parent)
                if (activity.Name == Name || activity.GetType().Name == Name)
                    return activity;
            throw new InvalidOperationException("No activity named '" + Name + "' encloses '" + holder.Name + "'.");
        }

        private static PropertyInfo Property(object target, string name)
        {
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property == null)
                throw new InvalidOperationException(target.GetType().FullName + " has no property '" + name + "'.");
            return property;
        }
    }

    public class Activity : DependencyObject
    {
        public string Name { get; set; }
        public CompositeActivity Parent { get; internal set; }

        internal override Activity BindingContext { get { return this; } }

        internal virtual void Run(Runtime.WorkflowInstance instance)
        {
        }
    }

    public class CompositeActivity : Activity
    {
        private readonly ActivityCollection _activities;

        public CompositeActivity()
        {
            _activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities { get { return _activities; } }

        protected bool CanModifyActivities { get; set; }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity _owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            // The owner's CanModifyActivities is never checked here, so children can be added at
            // any time, unlike WF3, which throws when activities are added while that flag is
            // false.
            item.Parent = _owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>Runs nothing: faults end the workflow instance.</summary>
    public sealed class FaultHandlersActivity : CompositeActivity
    {
    }

    public abstract class ActivityCondition
    {
        internal abstract bool Evaluate(Activity activity);
    }

    public sealed class WorkflowParameterBinding : DependencyObject
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(WorkflowParameterBinding));

        public WorkflowParameterBinding()
        {
        }

        public WorkflowParameterBinding(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; set; }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        internal Activity Owner { get; set; }

        internal override Activity BindingContext { get { return Owner; } }
    }

    public sealed class WorkflowParameterBindingCollection : Collection<WorkflowParameterBinding>
    {
        private readonly Activity _owner;

        internal WorkflowParameterBindingCollection(Activity owner)
        {
            _owner = owner;
        }

        /// <summary>The binding of the named parameter, or null.</summary>
        public WorkflowParameterBinding this[string parameterName]
        {
            get
            {
                foreach (WorkflowParameterBinding binding in this)
                    if (binding.ParameterName == parameterName)
                        return binding;
                return null;
            }
        }

        protected override void InsertItem(int index, WorkflowParameterBinding item)
        {
            item.Owner = _owner;
            base.InsertItem(index, item);
        }
    }
}

namespace System.Workflow.ComponentModel.Compiler
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkflowMarkupSourceAttribute : Attribute
    {
        public WorkflowMarkupSourceAttribute(string fileName, string md5Digest)
        {
        }
    }
}

namespace System.Workflow.ComponentModel.Serialization
{
    // Named by the project's using directives; nothing in it is used.
    internal static class NamespaceMarker
    {
    }
}

namespace System.Workflow.ComponentModel.Design
{
    using System.Drawing;

    // Designer types: they exist for the project's designer attributes; nothing draws.
    public class WorkflowTheme
    {
    }

    public class ActivityDesignerTheme
    {
        public ActivityDesignerTheme(WorkflowTheme theme)
        {
        }

        public Color BackColorStart { get; set; }
        public Color BackColorEnd { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityDesignerThemeAttribute : Attribute
    {
        public ActivityDesignerThemeAttribute(Type designerThemeType)
        {
        }
    }

    public class ActivityDesigner
    {
    }
}
