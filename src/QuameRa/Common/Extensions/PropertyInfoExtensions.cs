/*
 * Pulls the PropertyInfo out of a lambda such as x => x.Name. It unwraps the Convert node that the
 * compiler adds when a value-type property is boxed to object. Bodies that are method calls, or
 * any other unsupported shape, are rejected with ArgumentException.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace QuameRa.Common.Extensions
{

    public static class PropertyInfoExtensions
    {
        public static PropertyInfo GetMemberProperty<T>(this Expression<Func<T, object>> expression)
        {
            return GetMemberProperty(expression.Body);
        }

        private static PropertyInfo GetMemberProperty(Expression expression)
        {
            if (expression == null)
            {
                throw new ArgumentException("expressionCannotBeNullMessage");
            }

            if (expression is MemberExpression)
            {
                MemberExpression memberExpression = (MemberExpression)expression;
                // The cast throws InvalidCastException when the member is a field rather than a
                // property.
                return (PropertyInfo)memberExpression.Member;
            }
            else if (expression is MethodCallExpression)
            {
                throw new ArgumentException("is not property");
            }
            else if (expression is UnaryExpression)
            {
                var unaryExpression = (UnaryExpression)expression;
                return GetMemberName(unaryExpression);
            }
            else
            {
                throw new ArgumentException("invalidExpressionMessage");
            }
        }

        private static PropertyInfo GetMemberName(UnaryExpression unaryExpression)
        {
            if (unaryExpression.Operand is MethodCallExpression)
            {
                throw new ArgumentException("is not property");
            }

            // An operand that is neither a method call nor a member access fails this cast with
            // InvalidCastException.
            return (PropertyInfo)((MemberExpression)unaryExpression.Operand).Member;
        }
    }
}
