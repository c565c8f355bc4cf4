/*
 * Checks the sample tree that MyData builds, eight works of twenty projects each, and that setting
 * Title on Work or Project raises PropertyChanged only when the value differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Xunit;

namespace WpfApplication1.Tests
{
    public class MyDataTests
    {
        [Fact]
        public void WorksHoldEightWorksOfTwentyProjects()
        {
            MyData data = new MyData();

            // Titles must run Work 1 through Work 8 in this order, since Assert.Equal compares the
            // sequences element by element.
            Assert.Equal(Enumerable.Range(1, 8).Select(w => "Work " + w), data.Works.Select(w => w.Title));
            foreach (Work work in data.Works)
            {
                // Each project title starts with its work's title, so the third work's last
                // project is Work 3 - Project 20.
                Assert.Equal(
                    Enumerable.Range(1, 20).Select(p => work.Title + " - Project " + p),
                    work.Projects.Select(p => p.Title));
            }

            // The titles that MainWindow.RadButton_Click looks up name one work and one of its projects.
            Assert.Single(data.Works.Single(w => w.Title == "Work 2").Projects, p => p.Title == "Work 2 - Project 4");
        }

        [Theory]
        [InlineData(typeof(Work))]
        [InlineData(typeof(Project))]
        public void TitleNotifiesOnlyOnARealChange(Type type)
        {
            PropertyInfo title = type.GetProperty("Title");
            // Both types need a public constructor that takes the starting title as a string.
            INotifyPropertyChanged item = (INotifyPropertyChanged)Activator.CreateInstance(type, "Old");
            List<string> changed = new List<string>();
            item.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // Setting the same value must raise nothing, so only the second assignment adds Title.
            title.SetValue(item, "Old", null);
            title.SetValue(item, "New", null);

            Assert.Equal(new[] { "Title" }, changed);
            Assert.Equal("New", title.GetValue(item, null));
        }
    }
}
