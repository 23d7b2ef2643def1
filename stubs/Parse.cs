// Stand-in for the Parse .NET SDK (1.7 style): the licence backend of the second-shooter edition.
// It is a licence server that always refuses: queries find no subscription, and saves and
// deletes are refused. ParseObject is a real in-memory property bag.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Parse
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ParseClassNameAttribute : Attribute
    {
        public ParseClassNameAttribute(string className)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ParseFieldNameAttribute : Attribute
    {
        public ParseFieldNameAttribute(string fieldName)
        {
        }
    }

    public class ParseException : Exception
    {
        public enum ErrorCode
        {
            OperationForbidden
        }

        public ParseException(ErrorCode code, string message) : base(message)
        {
            Code = code;
        }

        public ErrorCode Code { get; }
    }

    public static class ParseClient
    {
        public struct Configuration
        {
            public string ApplicationId { get; set; }
            public string Server { get; set; }
        }

        public static Configuration CurrentConfiguration { get; private set; }

        public static void Initialize(Configuration configuration)
        {
            CurrentConfiguration = configuration;
        }
    }

    public static class ParseAnalytics
    {
        // The server records no analytics.
        public static Task TrackAppOpenedAsync()
        {
            return Task.CompletedTask;
        }

        public static Task TrackEventAsync(string name, IDictionary<string, string> dimensions)
        {
            return Task.CompletedTask;
        }
    }

    public class ParseObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>
        /// Objects are kept by their own class here, so a subclass needs nothing registered.
        /// </summary>
        public static void RegisterSubclass<T>() where T : ParseObject, new()
        {
        }

        protected T GetProperty<T>(string propertyName)
        {
            object value;
            lock (properties)
                return properties.TryGetValue(propertyName, out value) ? (T)value : default(T);
        }

        protected void SetProperty<T>(T value, string propertyName)
        {
            lock (properties)
                properties[propertyName] = value;
        }

        public Task SaveAsync()
        {
            return Refused();
        }

        public Task DeleteAsync()
        {
            return Refused();
        }

        private static Task Refused()
        {
            return Task.FromException(new ParseException(ParseException.ErrorCode.OperationForbidden, "The licence server refuses the request"));
        }
    }

    public class ParseQuery<T> where T : ParseObject
    {
        public ParseQuery<T> WhereEqualTo(string key, object value)
        {
            return this;
        }

        /// <summary>
        /// The server holds no subscription, so no query finds any.
        /// </summary>
        public Task<IEnumerable<T>> FindAsync()
        {
            return Task.FromResult(Enumerable.Empty<T>());
        }
    }
}
