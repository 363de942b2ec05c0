/*
 * Drives the survey item view models through CommandClick with option names such as Index_A. It
 * checks what they report: the image key, button number and URL key raised on
 * EventManager.EventChangeImageSource, whether empty required text blocks the item, and the fields
 * GetSubmitData returns.
 */
using System;
using System.Collections.Generic;
using Uninstall.Utilites;
using Uninstall.ViewModel.Question.QuestionItem;
using Xunit;

namespace Uninstall.Tests
{
  /// <summary>
  /// The item view models as the survey page uses them: options clicked through CommandClick,
  /// the page told through EventManager.
  /// </summary>
  public class QuestionItemTests
  {
    /// <summary>
    /// Subscribes only while act runs and returns the last values raised, or (null, 0, null) if
    /// nothing was raised; removing the handler keeps later tests on the shared EventManager from
    /// writing here.
    /// </summary>
    private static (string img, int button, string url) Raised(Action act)
    {
      (string, int, string) raised = (null, 0, null);
      Action<string, int, string> handler = (img, button, url) => raised = (img, button, url);
      EventManager.Instance.EventChangeImageSource += handler;
      act();
      EventManager.Instance.EventChangeImageSource -= handler;
      return raised;
    }

    /// <summary>
    /// Each row gives the values one option is expected to raise; -1 with an empty URL key lies
    /// outside QuestionButtonType, whose values are 1 to 3.
    /// </summary>
    [Theory]
    [InlineData(typeof(QuestionItem1ViewModel), "Index_A", "IMG_Question_Guide", 1, "Uninstalling_Q1_URL")]
    [InlineData(typeof(QuestionItem2ViewModel), "Index_A", "IMG_Question_Discount", 2, "Uninstalling_Q2_A_URL")]
    [InlineData(typeof(QuestionItem2ViewModel), "Index_B", "IMG_Question_Feedback", -1, "")]
    [InlineData(typeof(QuestionItem3ViewModel), "Index_A", "IMG_Question_Unable_to_Open", 3, "Uninstalling_Q3_A_URL")]
    [InlineData(typeof(QuestionItem3ViewModel), "Index_B", "IMG_Question_Unable_to_Open", -1, "")]
    [InlineData(typeof(QuestionItem4ViewModel), "Index_F", "IMG_Question_Bug", -1, "")]
    [InlineData(typeof(QuestionItem7ViewModel), "Index_A", "IMG_Question_Feedback", -1, "")]
    [InlineData(typeof(QuestionItem7ViewModel), "Index_B", "IMG_Question_Discount", 2, "Uninstalling_Q7_Tip2_B_URL")]
    [InlineData(typeof(QuestionItem8ViewModel), "Index_A", "IMG_Question_OtherReasons", -1, "")]
    public void ClickingAnOption_ShowsItsImageButtonAndUrl(Type item, string option, string img, int button, string url)
    {
      // Activator.CreateInstance needs every listed item type to have a public parameterless
      // constructor.
      var vm = (QuestionItemViewModelBase)Activator.CreateInstance(item);

      Assert.Equal((img, button, url), Raised(() => vm.CommandClick.Execute(option)));
    }

    [Fact]
    public void OnQuestionChecked_AppliesTheCurrentOption_AFirst()
    {
      var vm = new QuestionItem2ViewModel();
      // Before any click a new item reports option A when checked; after B is clicked, checking
      // again reports B's values, so the item keeps its current option.
      Assert.Equal(("IMG_Question_Discount", 2, "Uninstalling_Q2_A_URL"), Raised(vm.OnQuestionChecked));

      vm.CommandClick.Execute("Index_B");
      Assert.Equal(("IMG_Question_Feedback", -1, ""), Raised(vm.OnQuestionChecked));
    }

    /// <summary>
    /// With every other field filled the item is still unavailable, until the required one is.
    /// </summary>
    [Theory]
    [InlineData(typeof(QuestionItem3ViewModel), "Index_B", "Answer1")]
    [InlineData(typeof(QuestionItem4ViewModel), "Index_F", "Answer1")]
    [InlineData(typeof(QuestionItem5ViewModel), "Index_A", "Answer1")]
    [InlineData(typeof(QuestionItem5ViewModel), "Index_B", "Answer2")]
    [InlineData(typeof(QuestionItem5ViewModel), "Index_C", "Answer3")]
    [InlineData(typeof(QuestionItem6ViewModel), "Index_A", "Answer1")]
    [InlineData(typeof(QuestionItem6ViewModel), "Index_B", "Answer2")]
    [InlineData(typeof(QuestionItem7ViewModel), "Index_A", "Answer1")]
    [InlineData(typeof(QuestionItem7ViewModel), "Index_D", "Answer2")]
    [InlineData(typeof(QuestionItem7ViewModel), "Index_B", "SoftwareName")]
    [InlineData(typeof(QuestionItem8ViewModel), "Index_A", "Answer1")]
    public void RequiredText_BlocksTheItemUntilFilled(Type item, string option, string required)
    {
      var vm = (QuestionItemViewModelBase)Activator.CreateInstance(item);
      vm.CommandClick.Execute(option);
      foreach (var field in new[] { "Answer1", "Answer2", "Answer3", "SoftwareName" })
      {
        // Each of the four text properties gets "text" except the required one, which is left
        // empty; every item type in these rows must expose all four as public settable properties,
        // or GetProperty returns null and the test throws.
        item.GetProperty(field).SetValue(vm, field == required ? "" : "text");
      }
      Assert.False(vm.IsCurrentQuestionAvailable());

      item.GetProperty(required).SetValue(vm, "text");
      Assert.True(vm.IsCurrentQuestionAvailable());
    }

    /// <summary>
    /// No text field is set here, so these options must be available with their fields untouched.
    /// </summary>
    [Theory]
    [InlineData(typeof(QuestionItem2ViewModel), "Index_B")]
    [InlineData(typeof(QuestionItem3ViewModel), "Index_A")]
    [InlineData(typeof(QuestionItem4ViewModel), "Index_A")]
    [InlineData(typeof(QuestionItem5ViewModel), "Index_D")]
    public void OptionsWithoutRequiredText_AreAvailableEmpty(Type item, string option)
    {
      var vm = (QuestionItemViewModelBase)Activator.CreateInstance(item);
      vm.CommandClick.Execute(option);

      Assert.True(vm.IsCurrentQuestionAvailable());
    }

    [Fact]
    public void GetSubmitData_SendsTheOptionLetter_NullForEmptyFields_AndTheFirstAnswer()
    {
      var vm = new QuestionItem5ViewModel();
      vm.CommandClick.Execute("Index_C");
      // The option letter after "Index_" is sent as selectsubindex, and empty fields go as the
      // text "null" rather than being left out.
      Assert.Equal(new Dictionary<string, string> { { "selectsubindex", "C" }, { "competitor", "null" }, { "suggest", "null" } }, vm.GetSubmitData());

      vm.SoftwareName = "Other tool";
      vm.Answer2 = "second";
      vm.Answer3 = "third";
      // competitor comes from SoftwareName and suggest from Answer2, so Answer3 is not sent for
      // option C.
      Assert.Equal(new Dictionary<string, string> { { "selectsubindex", "C" }, { "competitor", "Other tool" }, { "suggest", "second" } }, vm.GetSubmitData());
    }
  }
}
