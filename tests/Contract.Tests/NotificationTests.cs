/*
 * This test uses reflection to write every settable property of six models. Each write must raise
 * PropertyChanged, and the first name raised must be that property's own. The properties named in
 * Silent are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using peldavik.windows.dzfp.Contract.Models;
using Xunit;

namespace Contract.Tests
{
    public class NotificationTests
    {
        // Auto-properties with no change event: the generated key and the volume infos.
        private static readonly string[] Silent = { "Id", "jpVolumeInfo", "ptVolumeInfo" };

        /// <summary>
        /// Strings get "x" and the dictionary type gets an empty instance. Every other property
        /// type is built with Activator.CreateInstance, which needs a parameterless constructor, so
        /// value types get their default.
        /// </summary>
        private static object SampleOf(Type type) =>
            type == typeof(string) ? "x" : type == typeof(Dictionary<string, string>) ? new Dictionary<string, string>() : Activator.CreateInstance(type);

        [Fact]
        public void EverySetterAnnouncesItsOwnProperty()
        {
            var models = new INotifyPropertyChanged[] { new InvoiceHis(), new InvoiceReturn(), new InvoiceSetting(), new Settings(), new UserInfo(), new Taxmech() };
            foreach (var model in models)
            {
                var raised = new List<string>();
                model.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
                foreach (var property in model.GetType().GetProperties().Where(p => p.CanWrite && !Silent.Contains(p.Name)))
                {
                    raised.Clear();
                    property.SetValue(model, SampleOf(property.PropertyType));
                    // The model's type name is prefixed on both sides so a failure message shows
                    // which model broke. Only the first raised name counts, and a setter that
                    // raises nothing fails the check.
                    Assert.Equal(model.GetType().Name + "." + property.Name, model.GetType().Name + "." + raised.FirstOrDefault());
                }
            }
        }
    }
}
