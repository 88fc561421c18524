// Stand-in for Windows Workflow Foundation 3's rules: reads a class's embedded WF3 .rules XML and
// evaluates the CodeDom nodes this project's rules use.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Xml.Linq;

namespace System.Workflow.Activities.Rules
{
    /// <summary>
    /// A condition or rule set belongs to the nearest enclosing activity (itself included) whose
    /// class embeds the resource "Namespace.Class.rules"; "this" in its expressions is that activity.
    /// </summary>
    internal static class RuleDefinitions
    {
        private static readonly Dictionary<Type, XElement> Loaded = new Dictionary<Type, XElement>();

        public static bool EvaluateCondition(Activity activity, string name)
        {
            Activity owner;
            XElement condition = Find(activity, "RuleDefinitions.Conditions", name, out owner);
            return (bool)Evaluate(Expression(condition), owner);
        }

        /// <summary>Runs each active rule once, highest priority first.</summary>
        public static void RunRuleSet(Activity activity, string name)
        {
            Activity owner;
            XElement ruleSet = Find(activity, "RuleDefinitions.RuleSets", name, out owner);
            IEnumerable<XElement> rules = Child(ruleSet, "RuleSet.Rules").Elements()
                .Where(rule => (string)rule.Attribute("Active") != "False")
                .OrderByDescending(rule => (int?)rule.Attribute("Priority") ?? 0);
            foreach (XElement rule in rules)
            {
                // When a condition is false the rule is skipped, and its ElseActions never run,
                // unlike WF3, which runs them. Each rule is evaluated just once, with no chaining,
                // unlike WF3, whose rule sets by default re-evaluate rules whose inputs an action
                // changed.
                if (!(bool)Evaluate(Expression(Single(Child(rule, "Rule.Condition"))), owner))
                    continue;
                XElement actions = Child(rule, "Rule.ThenActions");
                if (actions != null)
                    foreach (XElement action in actions.Elements())
                        Assign(Single(Child(action, "RuleStatementAction.CodeDomStatement")), owner);
            }
        }

        private static XElement Find(Activity activity, string section, string name, out Activity owner)
        {
            for (owner = activity; owner != null; owner = owner.Parent)
            {
                XElement rules = Load(owner.GetType());
                if (rules == null)
                    continue;
                XElement definitions = Child(rules, section);
                XElement found = definitions == null ? null
                    : definitions.Elements().FirstOrDefault(e => (string)e.Attribute("Name") == name);
                if (found == null)
                    throw new InvalidOperationException(owner.GetType().FullName + ".rules has no '" + name + "'.");
                return found;
            }
            throw new InvalidOperationException("No rules that enclose '" + activity.Name + "' hold '" + name + "'.");
        }

        private static XElement Load(Type type)
        {
            lock (Loaded)
            {
                XElement rules;
                if (!Loaded.TryGetValue(type, out rules))
                {
                    using (Stream stream = type.Assembly.GetManifestResourceStream(type.FullName + ".rules"))
                        rules = stream == null ? null : XElement.Load(stream);
                    Loaded[type] = rules;
                }
                return rules;
            }
        }

        private static XElement Expression(XElement condition)
        {
            return Single(Child(condition, "RuleExpressionCondition.Expression"));
        }

        private static object Evaluate(XElement node, object self)
        {
            switch (node.Name.LocalName)
            {
                case "CodeThisReferenceExpression":
                    return self;
                case "CodePrimitiveExpression":
                    XElement value = Child(node, "CodePrimitiveExpression.Value");
                    if (value == null)
                        return null;
                    XElement typed = Single(value);
                    return Convert.ChangeType(typed.Value, Type.GetType("System." + typed.Name.LocalName, true), CultureInfo.InvariantCulture);
                case "CodePropertyReferenceExpression":
                    object target = Evaluate(Target(node), self);
                    return Property(target, node).GetValue(target, null);
                case "CodeFieldReferenceExpression":
                    XElement targetNode = Target(node);
                    if (targetNode.Name.LocalName == "CodeTypeReferenceExpression")
                        return Type.GetType((string)targetNode.Attribute("Type"), true).GetField((string)node.Attribute("FieldName")).GetValue(null);
                    object instance = Evaluate(targetNode, self);
                    return Field(instance, node).GetValue(instance);
                case "CodeBinaryOperatorExpression":
                    return Binary(node, self);
                default:
                    throw new NotSupportedException("Rule expression " + node.Name.LocalName + " is not supported.");
            }
        }

        private static object Binary(XElement node, object self)
        {
            string op = (string)node.Attribute("Operator");
            object left = Evaluate(Single(Child(node, "CodeBinaryOperatorExpression.Left")), self);
            Func<object> right = () => Evaluate(Single(Child(node, "CodeBinaryOperatorExpression.Right")), self);
            switch (op)
            {
                case "BooleanAnd":
                    return (bool)left && (bool)right();
                case "BooleanOr":
                    return (bool)left || (bool)right();
                case "ValueEquality":
                    return Compare(left, right()) == 0;
                case "IdentityInequality":
                    return !ReferenceEquals(left, right());
                case "GreaterThan":
                    return Compare(left, right()) > 0;
                case "LessThan":
                    return Compare(left, right()) < 0;
                default:
                    throw new NotSupportedException("Rule operator " + op + " is not supported.");
            }
        }

        /// <summary>Values of one type compare as they are; numbers of different types as doubles.</summary>
        private static int Compare(object left, object right)
        {
            if (left == null || right == null)
                return left == right ? 0 : 1;
            if (left.GetType() == right.GetType())
                return Comparer.Default.Compare(left, right);
            return Convert.ToDouble(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(right, CultureInfo.InvariantCulture));
        }

        private static void Assign(XElement statement, object self)
        {
            XElement left = Single(Child(statement, "CodeAssignStatement.Left"));
            object value = Evaluate(Single(Child(statement, "CodeAssignStatement.Right")), self);
            object target = Evaluate(Target(left), self);
            if (left.Name.LocalName == "CodePropertyReferenceExpression")
                Property(target, left).SetValue(target, value, null);
            else
                Field(target, left).SetValue(target, value);
        }

        private static PropertyInfo Property(object target, XElement node)
        {
            return target.GetType().GetProperty((string)node.Attribute("PropertyName"));
        }

        private static FieldInfo Field(object target, XElement node)
        {
            return target.GetType().GetField((string)node.Attribute("FieldName"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        private static XElement Target(XElement node)
        {
            return Single(Child(node, node.Name.LocalName + ".TargetObject"));
        }

        private static XElement Child(XElement node, string localName)
        {
            return node.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        private static XElement Single(XElement node)
        {
            return node.Elements().Single();
        }
    }
}
