// The functions the app invokes through IJSRuntime. The theme's jQuery plugins are no part of this
// project, so every initialize* function below is an empty stand-in for its plugin setup.
function setBodyId(bodyId) {
    document.body.id = bodyId;
}

[
    "initializeOwlCarousel", "initializeNiceSelect", "initializeStickyNav", "initializeStickySidebar",
    "initializeMobileMenu", "initializeRotateIcons", "initializeModalSignIn", "initializeShowPassword",
    "initializeToolTip", "initializeForgotPassword", "initializeScrollToTop", "initializeDropDownUser",
    "initializeWow", "initializeVideo", "initializeGallery", "initializeAccordion", "initializeStickyNavInner",
    "initializeSearchMob", "initializeCollapseFilters", "initializeRangeSlider", "initializeFooterCollapse",
    "initializeStickyFilters", "initializeSecondaryNavScroll", "initializeStickyHorizontal",
    "initializeFaqSection", "initializeButtonShowHide"
].forEach(function (name) {
    window[name] = function () { };
});
