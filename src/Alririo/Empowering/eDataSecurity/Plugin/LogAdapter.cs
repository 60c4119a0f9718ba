/*
 * Holds the owning type's full name and offers Debug, Info, Warn, Error and Fatal, each as a
 * plain-message overload and a composite-format overload. Every logging method returns without
 * writing anything, and both SetLogger overloads return true without other work, so calls have no
 * effect beyond construction. PluginInformation builds one per instance from its own declaring
 * type.
 */
using System;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// Wapped logger for the framework
    /// </summary>
    sealed class LogAdapter
    {
        /// <summary>
        /// Full type name plus a trailing dot, built once in the constructor.
        /// </summary>
        private string TypeStr;

        /// <summary>
        /// Init logger for the whole application.
        /// </summary>
        public LogAdapter(Type t)
        {
            // For a type whose ToString gives Ns.Cls, this stores "Ns.Cls."; t must not be null,
            // or the ToString call throws NullReferenceException.
            this.TypeStr = t.ToString() + ".";
            // The private overload is picked because the argument is a Type; its true result is
            // discarded.
            this.SetLogger(t);
        }

        /// <summary>
        /// Set logger
        /// </summary>
        /// <param name="t">class type</param>
        /// <returns>set logger successfully or not</returns>
        private bool SetLogger(Type t)
        {
            // Always succeeds; the type argument is not read.
            return true;
        }

        /// <summary>
        /// Set logger
        /// </summary>
        /// <param name="m">Method object</param>
        /// <returns>set logger successfully or not</returns>
        public bool SetLogger(string m)
        {
            // Accepts a method name string and, like the private overload, always reports success.
            return true;
        }

        /// <summary>
        /// Log a debug message
        /// </summary>
        /// <param name="Message">message object</param>
        public void Debug(object Message)
        {
        }

        /// <summary>
        /// Log a debug message
        /// </summary>
        /// <param name="format">A Composite Format String</param>
        /// <param name="args">Format items</param>
        public void Debug(String format, params object[] args)
        {
        }

        /// <summary>
        /// Log a error message
        /// </summary>
        /// <param name="Message">message object</param>
        public void Error(object Message)
        {
        }

        /// <summary>
        /// Log an error message
        /// </summary>
        /// <param name="format">A Composite Format String</param>
        /// <param name="args">Format items</param>
        public void Error(String format, params object[] args)
        {
        }

        /// <summary>
        /// Log an warn message
        /// </summary>
        /// <param name="Message">message object</param>
        public void Warn(object Message)
        {
        }

        /// <summary>
        /// Log an warn message
        /// </summary>
        /// <param name="format">A Composite Format String</param>
        /// <param name="args">Format items</param>
        public void Warn(String format, params object[] args)
        {
        }


        /// <summary>
        /// Log an info message
        /// </summary>
        /// <param name="Message">message object</param>
        public void Info(object Message)
        {
        }

        /// <summary>
        /// Log an info message
        /// </summary>
        /// <param name="format">A Composite Format String</param>
        /// <param name="args">Format items</param>
        public void Info(String format, params object[] args)
        {
        }

        /// <summary>
        /// Log an fatal message
        /// </summary>
        /// <param name="Message">message object</param>
        public void Fatal(object Message)
        {
        }

        /// <summary>
        /// Log an fatal message
        /// </summary>
        /// <param name="format">A Composite Format String</param>
        /// <param name="args">Format items</param>
        public void Fatal(String format, params object[] args)
        {
        }
    }

}
