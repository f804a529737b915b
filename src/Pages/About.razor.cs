/*
 * Renders the static page served at /about and records each visit with an injected history
 * service. Blazor fills both injected properties before any lifecycle method runs. Initialization
 * then hands the navigation manager's current absolute URI to PageHistoryState.AddPageToHistory.
 * Rendering emits the whole page as one constant block of raw HTML, so the component keeps no
 * state of its own and no C# code responds to clicks on the page. Switching between the listed job
 * roles is driven by the Bootstrap tab attributes inside the markup.
 */
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System.Net.Http;

namespace veltaren.dk.BlazorUI.Pages;

/// <summary>
/// The route attribute lets the Blazor router map the path /about to this class. The template has
/// no route parameters and the class declares no [Parameter] properties, so nothing from the URL
/// reaches the component other than what NavigationManager.Uri exposes.
/// </summary>
[Route("/about")]
public class About: ComponentBase
{
    /// <summary>
    /// This history service is supplied by dependency injection before OnInitializedAsync runs,
    /// which is why it needs a public setter. If no service of this type is registered, Blazor
    /// throws while creating the component, so the page never renders. Whether recorded entries
    /// survive across pages or users depends on the lifetime the service was registered with, which
    /// this class does not choose.
    /// </summary>
    [Inject]
    public PageHistoryState pageHistoryState { get; set; }
    /// <summary>
    /// The framework provides NavigationManager. This component reads only its Uri, the absolute
    /// address of the current location, and never navigates with it.
    /// </summary>
    [Inject] public NavigationManager navigationManager { get; set; }


    /// <summary>
    /// This runs once for each component instance, before its first render. It contains no await,
    /// so the returned task is already complete and the first render follows without waiting. If
    /// the user navigates within this same page, Blazor reuses the instance and does not call this
    /// again, so no second history entry is added. A fresh navigation to /about from another page
    /// creates a new instance and records the visit again.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
       // NavigationManager.Uri is absolute and includes any query string and fragment, so two
       // visits that differ only in query or fragment reach the history service as different
       // strings. Both injected properties are read here without null checks; they rely on
       // injection having already set them.
       pageHistoryState.AddPageToHistory(navigationManager.Uri);
    }

    /// <summary>
    /// Blazor calls this after initialization and again on each re-render. The output reads no
    /// field, parameter or service, so every call produces an identical tree, and the history
    /// bookkeeping in OnInitializedAsync has no effect on what is shown.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // AddMarkupContent inserts the string as raw HTML rather than encoding it as text, so the
        // constant must already be valid, escaped markup. The sequence number 0 is fixed because
        // this is the only frame. If more frames are added, each needs its own constant,
        // increasing sequence number so diffing can match frames between renders.
        builder.AddMarkupContent(0, PageMarkup);
    }

    /// <summary>
    /// The raw string literal strips the closing delimiter's indentation from every line and allows
    /// unescaped double quotes, as in the quoted word in the intro text. Because the string is
    /// inserted as raw HTML, a literal ampersand is written as &amp;amp;. The role list uses 21
    /// links with ids tab-1 to tab-21, and each pairs through href and aria-controls with a pane
    /// tab-N-content whose aria-labelledby points back to it. Adding a role therefore needs both a
    /// link and a pane with matching numbers. Only tab-1 starts active.
    /// </summary>
    private const string PageMarkup = """
        <main>
            <section class="hero_single office">
                <div class="wrapper">
                    <div class="container">
                        <h1>Om IT JobReview</h1>
                        <p>
                            IT-JobReview er en anmeldelsesplatform åben for alle. Del dine oplevelser med IT ansøgningsprocessen, for at hjælpe andre med at træffe bedre valg og hjælpe virksomheder med at forbedre sig. Min mission er at bringe mennesker og virksomheder sammen for at skabe bedre oplevelser for alle.
                        </p>
                    </div>
                </div>
            </section>

            <div class="container margin_80">
                <div class="row d-flex align-items-center">
                    <div class="col-lg-6">
                        <img alt="" src="/img/IT_Job_Interview_01.svg" class="img-fluid rounded">
                    </div>
                    <div class="col-lg-6 pl-lg-5 pt-4">
                        <h2>En mangel indenfor IT branchen</h2>
                        <p class="lead">
                            Der er behov for en platform, hvor folk kan dele deres erfaringer med IT-ansøgningsprocessen inden for IT-branchen.
                            <br> VeltaRen.dk er stedet, hvor brugere kan dele deres oplevelser med hele jobinterviewprocessen.
                            <br>
                            Har man søgt stillinger som eksempelvis programmør, kan man fortælle besøgende om, hvorvidt en virksomhed/organisation kræver, at man laver kodeprojekter for dem, hvor mange samtaler man skal igennem, og om man har skulle gennemføre IQ-tests, personlighedstests m.m.
                            Desuden kan man beskrive, om man får et standardafslag, eller om virksomheden/organisationen gør sig ulejlighed med at "personliggøre" årsagen til afslaget.
                            <br>
                            Afslutningsvis er der også mulighed for at give en bedømmelse af virksomheden/organisationen for deres håndtering af jobinterviewprocessen.
                        </p>
                    </div>
                </div>
            </div>

            <div class="values">
                <div class="wrapper">
                    <div class="container">
                        <div class="main_title_2">
                            <h2>Afgrænsning til IT-branchen</h2>
                            <p>På grund af begrænsede ressourcer har jeg valgt at afgrænse denne portal til stillinger inden for IT-branchen. Indtil videre er følgende IT-stillinger inkluderet:</p>
                        </div>
                        <div class="row justify-content-center" style="min-height: 210px">
                            <div class="col-lg-3">
                                <div class="nav flex-column" role="tablist" aria-orientation="vertical" style="height: 350px; overflow-y: auto;">
                                    <a class="nav-link active" id="tab-1" data-bs-toggle="tab" href="#tab-1-content" role="tab" aria-controls="tab-1-content" aria-selected="true">Full Stack Udvikler</a>
                                    <a class="nav-link" id="tab-2" data-bs-toggle="tab" href="#tab-2-content" role="tab" aria-controls="tab-2-content" aria-selected="false">Backend udvikler</a>
                                    <a class="nav-link" id="tab-3" data-bs-toggle="tab" href="#tab-3-content" role="tab" aria-controls="tab-3-content" aria-selected="false">Frontend udvikler</a>
                                    <a class="nav-link" id="tab-4" data-bs-toggle="tab" href="#tab-4-content" role="tab" aria-controls="tab-4-content" aria-selected="false">Database udvikler</a>
                                    <a class="nav-link" id="tab-5" data-bs-toggle="tab" href="#tab-5-content" role="tab" aria-controls="tab-5-content" aria-selected="false">IT-tester</a>
                                    <a class="nav-link" id="tab-6" data-bs-toggle="tab" href="#tab-6-content" role="tab" aria-controls="tab-6-content" aria-selected="false">IT-chef</a>
                                    <a class="nav-link" id="tab-7" data-bs-toggle="tab" href="#tab-7-content" role="tab" aria-controls="tab-7-content" aria-selected="false">Cloud Architect</a>
                                    <a class="nav-link" id="tab-8" data-bs-toggle="tab" href="#tab-8-content" role="tab" aria-controls="tab-8-content" aria-selected="false">Scrum master</a>
                                    <a class="nav-link" id="tab-9" data-bs-toggle="tab" href="#tab-9-content" role="tab" aria-controls="tab-9-content" aria-selected="false">IT-projektleder</a>
                                    <a class="nav-link" id="tab-10" data-bs-toggle="tab" href="#tab-10-content" role="tab" aria-controls="tab-10-content" aria-selected="false">IT-supporter</a>
                                    <a class="nav-link" id="tab-11" data-bs-toggle="tab" href="#tab-11-content" role="tab" aria-controls="tab-11-content" aria-selected="false">BI-udvikler</a>
                                    <a class="nav-link" id="tab-12" data-bs-toggle="tab" href="#tab-12-content" role="tab" aria-controls="tab-12-content" aria-selected="false">Network Engineer</a>
                                    <a class="nav-link" id="tab-13" data-bs-toggle="tab" href="#tab-13-content" role="tab" aria-controls="tab-13-content" aria-selected="false">IT-sikkerhedskonsulent</a>
                                    <a class="nav-link" id="tab-14" data-bs-toggle="tab" href="#tab-14-content" role="tab" aria-controls="tab-14-content" aria-selected="false">Datatekniker</a>
                                    <a class="nav-link" id="tab-15" data-bs-toggle="tab" href="#tab-15-content" role="tab" aria-controls="tab-15-content" aria-selected="false">IT-konsulent</a>
                                    <a class="nav-link" id="tab-16" data-bs-toggle="tab" href="#tab-16-content" role="tab" aria-controls="tab-16-content" aria-selected="false">Systemadministrator</a>
                                    <a class="nav-link" id="tab-17" data-bs-toggle="tab" href="#tab-17-content" role="tab" aria-controls="tab-17-content" aria-selected="false">UI/UX Designer</a>
                                    <a class="nav-link" id="tab-18" data-bs-toggle="tab" href="#tab-18-content" role="tab" aria-controls="tab-18-content" aria-selected="false">DevOps Engineer</a>
                                    <a class="nav-link" id="tab-19" data-bs-toggle="tab" href="#tab-19-content" role="tab" aria-controls="tab-19-content" aria-selected="false">Low Code Udvikler</a>
                                    <a class="nav-link" id="tab-20" data-bs-toggle="tab" href="#tab-20-content" role="tab" aria-controls="tab-20-content" aria-selected="false">Mobile App Udvikler</a>
                                    <a class="nav-link" id="tab-21" data-bs-toggle="tab" href="#tab-21-content" role="tab" aria-controls="tab-21-content" aria-selected="false">Embedded Software Developer</a>
                                </div>
                            </div>

                            <div class="col-lg-7">
                                <div class="tab-content">
                                    <div class="tab-pane fade show active" id="tab-1-content" role="tabpanel" aria-labelledby="tab-1">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Full Stack Engineer, Full Stack Developer, Full Stack Software Engineer, Full Stack Web Developer, Full Stack Programmer, Web Developer, Application Developer, Software Developer, Frontend and Backend Developer, Full Stack Architect.
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En Full Stack Udvikler er ansvarlig for at udvikle både frontend og backend dele af en webapplikation. Dette inkluderer design og implementering af brugergrænseflader, oprettelse og styring af databaser, og udvikling af server-side logik. Full Stack Udvikleren arbejder med forskellige teknologier for at sikre, at applikationer er funktionelle, responsive og skalerbare. Deres opgaver omfatter også integration af tredjepartstjenester, sikring af applikationssikkerhed, og optimering af ydeevne. De samarbejder ofte med designere, frontend- og backend-udviklere for at levere fuldt fungerende løsninger.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            HTML, CSS, JavaScript, TypeScript, React, Angular, Vue.js, Svelte, Bootstrap, Tailwind CSS, jQuery, Node.js, Express.js, Ruby on Rails, Django, Flask, Laravel, ASP.NET, Spring Boot, PHP, Python, Ruby, Java, C#, Go, Rust, SQL, MySQL, PostgreSQL, SQLite, MongoDB, Redis, Firebase, AWS, Azure, Google Cloud Platform, Docker, Kubernetes, Jenkins, Git, GitHub, GitLab, Bitbucket, Webpack, Babel, npm, Yarn, Maven, Gradle, RESTful APIs, GraphQL, WebSockets, JSON, XML, AJAX, Axios, Apollo, Redux, MobX, Vuex, Context API, JWT, OAuth, OpenID Connect, Passport.js, Bcrypt, JUnit, Mocha, Chai, Jasmine, Jest, Enzyme, Cypress, Selenium, Puppeteer, Cucumber, CircleCI, Travis CI, Ansible, Terraform, Vagrant, VirtualBox, Elasticsearch, Kibana, Logstash, Apache Kafka, RabbitMQ, Nginx, Apache HTTP Server, IIS, Heroku, Netlify, Vercel, DigitalOcean, Linode, Cloudflare, Contentful, Strapi, Ghost CMS, WordPress, Shopify, WooCommerce, Magento, PWA (Progressive Web Apps), AMP (Accelerated Mobile Pages), Responsive Web Design, Mobile First Design, Figma, Sketch, Adobe XD, InVision, Zeplin, Trello, JIRA, Slack, Microsoft Teams.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-2-content" role="tabpanel" aria-labelledby="tab-2">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Backend Software Engineer, Server-side Developer, Systems Developer, Web Developer, Application Developer, API Developer, Backend Systems Engineer, Database Developer, Cloud Developer, Software Architect.
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En backend-udvikler arbejder primært med at designe, implementere og vedligeholde server, database og applikationslogikken bag et software- eller webprojekt. Deres opgaver involverer at skrive serverside scripts, oprette databaseforbindelser, og sikre integrationen mellem forskellige systemdele, som f.eks. frontend og databasen. Backend-udviklere fokuserer på funktionalitet, sikkerhed, og datahåndtering. De arbejder også med API'er (Application Programming Interfaces) for at muliggøre dataudveksling og funktionalitet på tværs af forskellige systemer og applikationer.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            C#, Java, Python, Ruby on Rails, Node.js, Express.js, PHP, .NET, ASP.NET, Web.API, Spring Boot, Flask, Django, MongoDB, PostgreSQL, MySQL, Microsoft SQL Server, Redis, Apache Kafka, Docker, Kubernetes, GraphQL, RESTful APIs, AWS (Amazon Web Services), Azure, Google Cloud Platform, RabbitMQ, ElasticSearch, Cassandra, Hadoop, Spark, Apache Tomcat, Nginx, Apache HTTP Server, Laravel, ASP.NET, Go, Scala, Clojure, Oracle Database, MariaDB, Memcached, CouchDB, ActiveMQ, SQLite, Jenkins, Ansible, Chef, Puppet, Terraform, JIRA, Git, SVN, Vagrant, Bash, Perl, F#, Erlang, Salesforce, Heroku, Solr, Zookeeper, Padrino, Vert.x, Koa, Struts, Hibernate, JBoss, WebLogic, WebSphere, ColdFusion, Capistrano, SaltStack, OpenStack, Prometheus, Grafana, Logstash, Kibana, Nagios, Apache Beam, Apache Airflow, Sqoop, Luigi, FastAPI, Tornado, RethinkDB, Neo4j, Gunicorn, uWSGI
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-3-content" role="tabpanel" aria-labelledby="tab-3">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Frontend Engineer, Client-Side Developer, Web Designer, UI Developer, UX Developer, JavaScript Developer, Web Developer, Frontend Web Developer, HTML/CSS Developer, Interactive Developer
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En frontend-udvikler arbejder med design og implementering af brugergrænsefladen (UI) og brugeroplevelsen (UX) i webapplikationer og websites. Deres opgave er at skabe interaktive og visuelt tiltalende interfaces, som brugere interagerer direkte med. Frontend-udviklerens mål er at optimere websteder for hastighed og effektivitet, samtidig med at de sikrer, at slutbrugerne får en glidende og engagerende oplevelse.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            HTML, CSS, JavaScript, React, Angular, Vue.js, Svelte, TypeScript, jQuery, Bootstrap, Sass, Less, Webpack, Gulp, Grunt, Redux, MobX, Ember.js, Backbone.js, Semantic UI, Materialize, Foundation, Tailwind CSS, Figma, Sketch, Adobe XD, Photoshop, Illustrator, Zeplin, Avocode, Balsamiq, Axure, Framer, InVision, Vuetify, Nuxt.js, Next.js, Preact, Polymer, LitElement, Stencil.js, Alpine.js, Chakra UI, Styled Components, Ant Design, PrimeNG, Vercel, Netlify, Firebase, GraphQL, Apollo, REST APIs, Fetch API, Axios, Three.js, Babylon.js, D3.js, Chart.js, Plotly, Leaflet, Mapbox, Phaser, PIXI.js, Browserify, Rollup, ESLint, Prettier, Jest, Mocha, Cypress, Selenium, Karma, Enzyme, React Testing Library, Vue Test Utils, Storybook, Playwright, Puppeteer, Lighthouse, WebAIM, A11y, WCAG, HTML5 APIs, WebSockets, Service Workers, Progressive Web Apps (PWA), WebVR, WebXR, WebGL, Canvas API, SVG, CORS, JSON, XML, Markdown, Yarn, npm, Babel, PostCSS
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-4-content" role="tabpanel" aria-labelledby="tab-4">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Database Designer, Database Programmer, Database Architect, Data Architect, SQL Developer, Database Specialist, Database Engineer, Data Management Developer, Database Systems Administrator, Data Solution Designer
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En databaseudvikler fokuserer på at oprette og vedligeholde systemer til effektiv lagring, søgning og hentning af data. De sikrer, at databaserne er struktureret for at møde organisationens behov og understøtter nem adgang til information. Deres arbejde omfatter også at optimere databasers ydeevne og sikre dataintegritet og sikkerhed. De arbejder tæt sammen med andre teams for at forstå behov og implementere databaseløsninger, der forbedrer datahåndteringen i hele organisationen.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            SQL, MySQL, PostgreSQL, MongoDB, Oracle Database, Microsoft SQL Server, SQLite, MariaDB, IBM Db2, Redis, Cassandra, Neo4j, Elasticsearch, Amazon DynamoDB, Google BigQuery, Apache HBase, CouchDB, Firebase, Aerospike, Apache Solr, Memcached, Couchbase, Amazon RDS, Amazon Aurora, Google Cloud Spanner, Google Cloud SQL, Azure SQL Database, Azure Cosmos DB, Informix, Sybase, Teradata, FileMaker, SAP HANA, NuoDB, Vertica, VoltDB, RethinkDB, ScyllaDB, PouchDB, LevelDB, Percona Server, ArangoDB, Snowflake, TimesTen, GraphDB, AllegroGraph, MarkLogic, OrientDB, Virtuoso, ZODB, BaseX, FlockDB, Berkeley DB, Hypertable, InfluxDB, Druid, TokuDB, RocksDB, Riak, SAP Adaptive Server, CockroachDB, Titan, Ignite, Amazon Neptune, Google Firestore, FaunaDB, Realm, Pick, Actian, H2 Database, Exasol, Omnisci, YugaByte DB, Galera Cluster, Event Store, Amazon Quantum Ledger Database, HarperDB, SequoiaDB, Clustrix, Trafodion, Manticore Search, CrateDB, Derby, NexusDB, Starcounter, Altibase, Citus, FoundationDB, TideDB, DataStax, ObjectStore, ObjectDB, Greenplum, Apache Kudu, eXist-db, Valentina DB, ParStream, InfinityDB, SQL Anywhere, InterBase, dBASE, jBASE, FrontBase
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-5-content" role="tabpanel" aria-labelledby="tab-5">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Quality Assurance Analyst, Test Engineer, QA Engineer, Software Tester, Automation Tester, QA Tester, Test Analyst, QA Specialist, Software Quality Engineer, System Tester
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En IT-tester har til opgave at sikre, at softwareprodukter fungerer korrekt før de frigives til brugere. Dette involverer at planlægge og udføre forskellige tests for at identificere fejl og sikre, at softwaren opfylder de specificerede krav og fungerer som forventet under forskellige betingelser. IT-testeren arbejder tæt sammen med udviklingsteamet for at rapportere tilbage fundne fejl og sikre, at de bliver rettet. Dette kræver en systematisk tilgang til både planlægning af test og fejlfinding, samt evnen til omhyggeligt at dokumentere og følge op på testresultaterne
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Selenium, JIRA, TestRail, Bugzilla, Jenkins, Git, Cucumber, Appium, JUnit, TestNG, Postman, SoapUI, WebDriver, ALM Quality Center, LoadRunner, Zephyr, QTP/UFT, BrowserStack, Charles Proxy, Fiddler, JMeter, Mockito, Robot Framework, SpecFlow, MantisBT, Apache Bench, Visual Studio Test Tools, PHPUnit, NUnit, xUnit, Gatling, Locust, TestComplete, HP WinRunner, Ranorex, Cypress, Tricentis Tosca, Serenity, TeamCity, CircleCI, GitLab CI, Travis CI, Bamboo, Kubernetes, Docker, Azure DevOps, ISTQB, TMap, JBehave, Gradle, Maven, SonarQube, Bitbucket, CodeShip, Vagrant, Puppeteer, Katalon Studio, NeoLoad, WebLOAD, AppDynamics, New Relic, Splunk, Graylog, Loggly, Testuff, TestLink, TestLodge, PractiTest, QTest, Sauce Labs, Sikuli, SilkTest, Telerik Test Studio, Airtest, FitNesse, Grinder, Visual Regression Tools, CrossBrowserTesting, Percy, Jest, Mocha, Karma, Nightwatch.js, Protractor, Sinon.js, CodeceptJS, MockServer, WireMock, Hoverfly, Burp Suite, OWASP ZAP, ACCELQ, LambdaTest, HeadSpin, ReportPortal, Testim.io, Leapwork, TestCraft, Ghost Inspector, Pivotal Tracker, Squash TM, Asana, TestProject, SmartBear TestLeft, Lighthouse, Playwright, Gremlin, Chaos Monkey.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-6-content" role="tabpanel" aria-labelledby="tab-6">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            IT Director, Chief Information Officer (CIO), Technology Director, Head of IT, IT Operations Manager, Chief Technology Officer (CTO), IT Department Manager, Information Systems Director, Information Technology Manager, Technology Operations Manager
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En IT-chef er ansvarlig for at lede organisationens IT-afdeling og strategi. Dette inkluderer at planlægge og koordinere informationsteknologiske initiativer, der understøtter organisationens mål. IT-chefen overvåger udvikling og implementering af IT-systemer for at forbedre effektivitet og servicekvalitet. De styrer IT-teamet, fastsætter prioriteter, forvalter budgetter og sikrer, at IT-infrastrukturen opfylder både aktuelle og fremtidige behov. Rollen kræver også at håndtere risici, sikkerhed og compliance. IT-chefen spiller en central rolle i at tage strategiske beslutninger og i at facilitere teknologiske forandringer i organisationen.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            -
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-7-content" role="tabpanel" aria-labelledby="tab-7">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Cloud Solutions Architect, Cloud Systems Architect, Senior Cloud Engineer, Cloud Infrastructure Architect, Cloud Technology Architect, Enterprise Cloud Architect, Lead Cloud Architect, Cloud Strategy Architect, Cloud Services Architect, Cloud Platform Architect
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En cloud-arkitekt er ansvarlig for at udforme og implementere cloud-løsninger, der passer til en organisations behov. Dette omfatter planlægning af cloud-infrastruktur, styring af migrationer til skyen, og sikring af, at løsningerne er skalerbare, sikre og omkostningseffektive. De arbejder også med at integrere forskellige cloud-tjenester og sikre, at systemerne er optimerede for ydeevne og tilgængelighed. Cloud-arkitekten har en central rolle i at rådgive om bedste praksis for cloud-udnyttelse og arbejder ofte tværfagligt med andre teams for at implementere disse løsninger effektivt.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            AWS, Azure, Google Cloud Platform, IBM Cloud, Oracle Cloud, VMware, Docker, Kubernetes, OpenShift, Terraform, Ansible, Chef, Puppet, CloudFormation, Jenkins, GitLab CI, Travis CI, CircleCI, Prometheus, Grafana, ELK Stack (Elasticsearch, Logstash, Kibana), Splunk, Nagios, Zabbix, Datadog, New Relic, Apache Kafka, RabbitMQ, MongoDB, Cassandra, Redis, MySQL, PostgreSQL, Hadoop, Spark, Airflow, NiFi, Snowflake, Redshift, BigQuery, Athena, DynamoDB, Cosmos DB, S3, Google Cloud Storage, Azure Blob Storage, Swift, Cinder, Keystone, API Gateway, Lambda, Azure Functions, Google Cloud Functions, Serverless Framework, JIRA, Confluence, Slack, Microsoft Teams, Zoom, Salesforce, SAP Cloud, Adobe Experience Cloud, Vagrant, VirtualBox, Hyper-V, Xen, KVM, OpenStack, Cisco Meraki, Fortinet, Palo Alto Networks, SonicWall, Barracuda, Check Point, McAfee, Symantec, Trend Micro, F5 Networks, Load Balancers, CDN (Content Delivery Network), SSL/TLS, OAuth, SAML, OpenID Connect, JWT, Blockchain, IoT platforms, Machine Learning frameworks, Python, Java, Node.js, .NET, Go, Rust, PHP, Ruby, Perl, Bash, PowerShell, Git, Subversion, Mercurial, Artifactory, Nexus, VMware ESXi, Nutanix, Hyperconverged infrastructure, SD-WAN, MPLS, VPN, IPv6, BGP, OSPF, SCTP, QUIC, WebRTC, HTML5, CSS3, JavaScript, TypeScript, Angular, React, Vue.js, Svelte.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-8-content" role="tabpanel" aria-labelledby="tab-8">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Agile Coach, Agile Facilitator, Team Facilitator, Agile Project Manager, Agile Scrum Master, Iteration Manager, Agile Team Lead, Scrum Coordinator, Agile Practitioner, Team Scrum Master
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En Scrum Master faciliterer Scrum-processen for et softwareudviklingsteam, sikrer effektiv kommunikation og samarbejde mellem teammedlemmer. De hjælper med at fjerne forhindringer, der kan hindre teamets fremskridt, sikrer, at alle Scrum-principper og -praksis bliver fulgt, og arbejder på at optimere produktiviteten og effektiviteten i teamet. Scrum Masteren spiller også en vigtig rolle i at opbygge et miljø, hvor teammedlemmerne føler sig støttede og er i stand til at yde deres bedste arbejde.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            JIRA, Trello, Asana, Monday.com, Smartsheet, Rally, VersionOne, Confluence, Slack, Microsoft Teams, Skype, Zoom, Google Meet, SharePoint, Google Drive, Dropbox, Basecamp, Pivotal Tracker, Miro, Lucidchart, Airtable, ClickUp, Todoist, ProofHub, Microsoft Project, Wrike, Notion, TeamGantt, Figma, Adobe XD, InVision, Balsamiq, Axure, UserZoom, Optimal Workshop, TestRail, Selenium, Jenkins, Bamboo, Bitbucket, GitHub, GitLab, Subversion, Mercurial, CVS, ClearCase, Perforce, TestComplete, QTP/UFT, LoadRunner, JMeter, Apache Kafka, Postman, SoapUI, REST Assured, Cucumber, NUnit, TestNG, Mockito, JUnit, Protractor, Cypress, Jest, Mocha, Sinon, Karma, ESLint, Stylelint, Prettier, Webpack, Gulp, Grunt, NPM, Yarn, Bower, Ansible, Chef, Puppet, Terraform, Docker, Kubernetes, OpenShift, AWS, Azure, Google Cloud Platform, Salesforce, SAP, Oracle, SQL Server, MySQL, PostgreSQL, MongoDB, Redis, Cassandra, Elasticsearch, Hadoop, Spark, BigQuery, Redshift, Snowflake, Power BI, Tableau, Qlik, Splunk, New Relic, Datadog, Nagios, Zabbix, Prometheus, Grafana, GitKraken, SourceTree, Tower, Beyond Compare, WinMerge, IntelliJ IDEA, Visual Studio Code, PyCharm, Eclipse, Atom, Sublime Text.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-9-content" role="tabpanel" aria-labelledby="tab-9">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Projektleder, IT Manager, Teknisk Projektleder, Programleder, Projekt Koordinator, IT Operations Manager, Projektchef, Delivery Manager, Projektadministrator, Projektstyringskonsulent
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En IT-projektleder er ansvarlig for at lede og koordinere udviklingen af IT-projekter fra start til slut. Dette omfatter planlægning, tidsstyring, budgettering, og ressourceallokering for at sikre, at projekterne afsluttes til tiden, inden for budgettet, og opfylder specificerede krav. De håndterer også risikostyring og kvalitetssikring, samtidig med at de sikrer effektiv kommunikation mellem projektteammedlemmer og andre interessenter. Projektlederen skal kunne lede teams, træffe beslutninger, og håndtere konflikter og forandringer effektivt undervejs i projektet.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Microsoft Project, JIRA, Trello, Asana, Monday.com, Smartsheet, Confluence, Slack, Microsoft Teams, Skype, Zoom, Google Meet, SharePoint, Google Drive, Dropbox, Rally, VersionOne, Basecamp, ClickUp, Todoist, ProofHub, Wrike, Notion, TeamGantt, Airtable, Lucidchart, Miro, Adobe XD, InVision, Balsamiq, Axure, Figma, TestRail, Jenkins, GitLab, GitHub, Bitbucket, Selenium, JMeter, LoadRunner, Cypress, Postman, SoapUI, Visual Studio Code, IntelliJ IDEA, PyCharm, Eclipse, Sublime Text, Atom, CVS, Subversion, Mercurial, Git, Perforce, Docker, Kubernetes, Terraform, Ansible, Chef, Puppet, Nagios, Zabbix, Prometheus, Grafana, AWS, Azure, Google Cloud Platform, Oracle Cloud, IBM Cloud, Salesforce, SAP, Oracle, SQL Server, MySQL, PostgreSQL, MongoDB, Redis, Cassandra, Elasticsearch, Hadoop, Spark, Tableau, Power BI, Qlik, Splunk, Datadog, New Relic, Adobe Creative Cloud, AutoCAD, VMware, Hyper-V, NPM, Yarn, Gulp, Webpack, Bower, Bamboo, TeamCity, CircleCI, Travis CI, Bitrise, SonarQube, ESLint, Prettier, JUnit, Mockito, NUnit, TestNG, Karma, Mocha.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-10-content" role="tabpanel" aria-labelledby="tab-10">
                                        <p class="lead">Alternative titler:</p>
                                        <p class="lead">
                                            Teknisk Support Specialist, Helpdesk Tekniker, IT Helpdesk Support, Support Engineer, Kundeservice Tekniker, IT Service Desk Analyst, Desktop Support Technician, IT Kundesupporter, System Support Specialist, Network Support Technician
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En IT-supporter er ansvarlig for at yde assistance og support til både interne og eksterne brugere, der oplever tekniske problemer med deres computere og IT-systemer. Dette kan omfatte fejlfinding, diagnosticering af problemer, vejledning i brugen af software og hardware, samt løsning af netværksrelaterede problemer. De sørger også for, at alle forespørgsler og problemer bliver registreret, behandlet og løst. Deres mål er at sikre, at brugere får en hurtig og effektiv service, så de kan vende tilbage til deres arbejde med minimal forstyrrelse
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Microsoft Office 365, Windows 10, MacOS, Linux, Android, iOS, VMware, Hyper-V, Cisco Systems, Juniper Networks, Microsoft Active Directory, Microsoft Exchange Server, Microsoft SQL Server, Oracle Database, MySQL, PostgreSQL, MongoDB, Cisco Unified Communications, Avaya Systems, Symantec Endpoint Protection, McAfee Antivirus, Kaspersky Antivirus, Norton Antivirus, Sophos Security, Trend Micro Security, Fortinet, Palo Alto Networks, SonicWall, VPN software, Remote Desktop Services, TeamViewer, AnyDesk, LogMeIn, GoToAssist, Zoom, Microsoft Teams, Slack, Google Workspace, Dropbox, Box, OneDrive, AWS, Azure, Google Cloud Platform, Salesforce, Zendesk, ServiceNow, JIRA, Confluence, GitHub, GitLab, Docker, Kubernetes, Jenkins, Nagios, Zabbix, Wireshark, Elasticsearch, Grafana, Kibana, Adobe Creative Suite, AutoCAD, SOLIDWORKS, MATLAB, Python, Java, JavaScript, HTML, CSS, PHP, Ruby, Perl, Bash, PowerShell, Node.js, Angular, React, Vue.js, SAP, ERP systems, CRM systems, Qlik, Tableau, Power BI, IBM Watson, Splunk, Veeam Backup, Acronis True Image, Norton Ghost, VMware ESXi, Microsoft Hyper-V, Apache Web Server, Nginx, IIS, Tomcat, FTP servers, SMTP servers, POP3 servers, IMAP servers, DHCP servers, DNS servers, LDAP servers, RADIUS servers, network switches, wireless routers, network firewalls, UTM devices, network monitoring tools, bandwidth management tools, cable testers, network analyzers, protocol analyzers, fiber optic testers
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-11-content" role="tabpanel" aria-labelledby="tab-11">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            BI Analyst, Business Intelligence Engineer, Data Analyst, Data Warehouse Developer, Business Analytics Specialist, Data Visualization Developer, BI Consultant, Reporting Analyst, Data Solutions Developer, Business Intelligence Specialist.
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En BI-udvikler (Business Intelligence-udvikler) er ansvarlig for at designe og udvikle strategier, der hjælper virksomheder med at analysere data og præsentere actionable information, der bidrager til at forbedre forretningsbeslutninger. Dette arbejde involverer at samle, aggregering, og transformation af data for at oprette rapporter, dashboards, og andre visualiseringer, der gør det nemmere for brugerne at forstå komplekse datasæt og tendenser. BI-udvikleren skal også sikre, at disse systemer er tilpasset virksomhedens behov og forbedre deres evne til at prædikere og reagere på forretningsmiljøets ændringer
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            SQL, Excel, Tableau, Power BI, QlikView, Qlik Sense, Looker, Google Data Studio, SAP Business Objects, Oracle BI, IBM Cognos, MicroStrategy, SAS BI, Pentaho, Sisense, Microsoft SSAS, SSIS, SSRS, Informatica, Talend, DataStage, Alteryx, Apache Hadoop, Apache Spark, Apache Kafka, Python, R, Java, JavaScript, HTML5, CSS, D3.js, Plotly, Highcharts, Leaflet, ggplot2, MATLAB, Stata, SPSS, Amazon Redshift, Google BigQuery, Snowflake, Azure SQL Data Warehouse, PostgreSQL, MySQL, Oracle Database, MongoDB, Cassandra, Redis, Elasticsearch, Neo4j, Teradata, Vertica, Netezza, Informix, Microsoft Access, Crystal Reports, JasperReports, BIRT, Dundas BI, Knime, RapidMiner, Yellowfin BI, Domo, GoodData, Splunk, Microsoft Dynamics CRM, Salesforce, HubSpot, Marketo, Google Analytics, Adobe Analytics, Optimizely, VWO, Kissmetrics, Mixpanel, Heap Analytics, Segment, Logi Analytics, Chartio, Zoho Analytics, Syncfusion, Infragistics, DevExpress, Telerik, FineReport, Board, ClicData, Clear Analytics, Datawrapper, FusionCharts, Geckoboard, Grow, Klipfolio, OpenText, Panorama Necto, Proclarity, Quid, Roambi, Spotfire, Striim, Ubiq, ValQ, WebFOCUS, Yellowbrick Data, Yurbi, Zenoss Core, Zoho Reports, Zoomdata
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-12-content" role="tabpanel" aria-labelledby="tab-12">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Netværksingeniør, Netværkstekniker, Netværksadministrator, Netværksarkitekt, Netværksspecialist, IT-Netværksingeniør, Data Network Engineer, VoIP Engineer, Telecommunications Engineer, Systems Network Engineer
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En netværksingeniør er ansvarlig for design, implementering, overvågning og vedligeholdelse af netværksinfrastrukturen i en organisation. Dette omfatter sikring af netværkets pålidelighed, ydeevne og sikkerhed. Arbejdet involverer fejlfinding og løsning af netværksproblemer, planlægning af opgraderinger og samarbejde med andre IT-professionelle for at sikre kontinuerlig drift. Netværksingeniøren spiller også en vigtig rolle i at optimere netværksressourcer og understøtte udviklingen af nye systemer og tjenester, der kræver netværksintegration
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Cisco IOS, Juniper JUNOS, BGP, OSPF, MPLS, VPN, VLAN, Ethernet, Wi-Fi, TCP/IP, UDP, SNMP, SMTP, HTTP, HTTPS, DNS, DHCP, FTP, SSH, Telnet, IPsec, Firewall, Load Balancer, WAN, LAN, MAN, SAN, NAS, VoIP, SIP, SCCP, Modem, Router, Switch, Gateway, Hub, Repeater, Bridge, Proxy Server, Network Analyzer, Packet Sniffer, WireShark, SolarWinds, Nagios, Cacti, PRTG, Zabbix, Cisco Packet Tracer, GNS3, VMware, Hyper-V, AWS, Azure, Google Cloud Platform, Docker, Kubernetes, OpenStack, Ansible, Puppet, Chef, SaltStack, Terraform, Git, SVN, OpenSSL, Kerberos, RADIUS, LDAP, Active Directory, Samba, NFS, iSCSI, Fibre Channel, FCoE, SD-WAN, SDN, NAC, IDS, IPS, UTM, SIEM, Fortinet, Palo Alto Networks, Check Point, McAfee, Symantec, Trend Micro, Kaspersky, Bitdefender, Avast, AVG, EIGRP, RIP, VRRP, HSRP, GLBP, LACP, STP, RSTP, MSTP, PPP, PPPoE, L2TP, Frame Relay, ATM, DSL, Cable, T1, T3, Metro Ethernet, Cellular Networks (3G, 4G, 5G), WiMAX, Satellite Communications, RF, QoS, CoS, DSCP, NetFlow, sFlow, jFlow, rFlow, Microsoft Exchange, Lotus Notes, Apache, Nginx, IIS, Squid, HAProxy, Varnish, Brocade, Arista, Extreme Networks, Ubiquiti Networks, MikroTik, Meraki, Aruba Networks, Aerohive, Ruckus Wireless.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-13-content" role="tabpanel" aria-labelledby="tab-13">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Cybersecurity Consultant, Information Security Consultant, Security Analyst, Security Specialist, Cybersecurity Specialist, Information Security Analyst, Cyber Defense Consultant, Information Assurance Analyst, Security Operations Center Analyst, Threat Intelligence Analyst
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En IT-sikkerhedskonsulent er ansvarlig for at vurdere og forbedre sikkerhedsforanstaltningerne i en organisation for at beskytte dens data og systemer mod cyberangreb. Arbejdet omfatter risikovurdering, udvikling af sikkerhedspolitikker, implementering af sikkerhedsforanstaltninger, og uddannelse af personale i sikkerhedsprotokoller. Sikkerhedskonsulenten deltager også i håndteringen af sikkerhedshændelser og -brud, analyserer sikkerhedstrusler og foreslår passende modforanstaltninger for at forhindre fremtidige sikkerhedsproblemer.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Firewalls, Antivirus, Anti-malware, VPN, Encryption software, IDS (Intrusion Detection Systems), IPS (Intrusion Prevention Systems), SIEM (Security Information and Event Management), Vulnerability Scanners, Penetration Testing tools, Digital Forensics tools, Endpoint Security, Mobile Device Management, Data Loss Prevention (DLP), Two-Factor Authentication, Multi-Factor Authentication, Identity and Access Management (IAM), Network Monitoring tools, Security Orchestration, Automation and Response (SOAR), PKI (Public Key Infrastructure), SSL/TLS, Secure Email Gateways, Secure Web Gateways, Web Application Firewalls, Database Security, Virtualization Security, Cloud Security, Secure Coding practices, Patch Management tools, Configuration Management tools, Security Awareness Training platforms, Phishing Simulation tools, Cyber Threat Intelligence platforms, Ethical Hacking tools, Code Analysis tools, Secure Development Lifecycle (SDL) tools, API Security, Blockchain Security, IoT Security, Biometric Security, Smart Card Technology, FIDO U2F, YubiKey, HSM (Hardware Security Modules), Log Management, Audit Trail Management, Compliance Management, Governance Risk Compliance (GRC) platforms, OWASP tools, Kali Linux, Metasploit, Nmap, Wireshark, Burp Suite, Nessus, Qualys, Tenable.io, Rapid7, Checkmarx, Veracode, Splunk, AlienVault, IBM QRadar, LogRhythm, Palo Alto Networks, Cisco, Fortinet, Check Point, Symantec, McAfee, Trend Micro, Kaspersky, Bitdefender, Sophos, CrowdStrike, Carbon Black, Microsoft Defender ATP, Azure Security Center, AWS Shield, Google Cloud Security, Docker Security, Kubernetes Security, Ansible, Puppet, Chef, Terraform, SaltStack, Zscaler, Proofpoint, Mimecast, Barracuda, RSA SecurID, DUO Security, LastPass, Dashlane, CyberArk, Thycotic, ManageEngine, SolarWinds, ArcSight, Clearswift, Blue Coat Systems, F5 Networks, Akamai, Cloudflare, A10 Networks.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-14-content" role="tabpanel" aria-labelledby="tab-14">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Data Technician, Data Analyst, Data Specialist, Database Technician, Data Management Technician, Information Technician, IT Technician, Computer Technician, Network Technician, Systems Technician
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En datatekniker er ansvarlig for indsamling, indtastning, og vedligeholdelse af præcise data i forskellige databaser og systemer. Dette arbejde kan også omfatte opdatering af eksisterende data, fejlfinding af dataproblemer, og sikring af dataintegritet. Datateknikeren arbejder typisk med at organisere og arkivere data på en måde, der gør det nemt tilgængeligt for andre medarbejdere og interessenter. Rollen kan også involvere at assistere med rapportering og analysere data for at støtte beslutningsprocesser i organisationen.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            SQL, Excel, Access, Oracle Database, MySQL, PostgreSQL, MongoDB, SQL Server, SAP, Tableau, Power BI, QlikView, R, Python, SAS, SPSS, Matlab, Google Sheets, Apache Hadoop, Apache Spark, Talend, Informatica, DataStage, Alteryx, RapidMiner, Knime, Pentaho, Cognos, MicroStrategy, Salesforce, Microsoft Dynamics, Oracle ERP, JD Edwards, IBM DB2, Teradata, Netezza, Redshift, BigQuery, Snowflake, SQLite, Cassandra, Redis, Elasticsearch, Neo4j, CouchDB, Firebase, Azure SQL Database, Google Cloud Spaniel, Amazon DynamoDB, Apache Kafka, RabbitMQ, Apache Airflow, Luigi, Docker, Kubernetes, VMware, Hyper-V, Citrix, Linux, UNIX, Windows Server, MacOS, Bash, PowerShell, JSON, XML, CSV, FTP, SSH, VPN, Git, SVN, Mercurial, JIRA, Confluence, Slack, Microsoft Teams, Zoom, Google Meet, SharePoint, OneDrive, Dropbox, Box, Google Drive, Adobe Analytics, Google Analytics, Mixpanel, Optimizely, Kissmetrics, Heap Analytics, Splunk, Logstash, Kibana, Grafana, Nagios, Zabbix, Prometheus, McAfee, Norton, Avast, Symantec, Trend Micro, Kaspersky, Bitdefender, Webroot, F5 Networks, Cisco, Juniper, Fortinet, Palo Alto Networks, SonicWall, WatchGuard, Check Point, Barracuda, A10 Networks, Oracle Cloud, AWS, Microsoft Azure, Google Cloud Platform, IBM Cloud, Alibaba Cloud.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-15-content" role="tabpanel" aria-labelledby="tab-15">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            IT Consultant, Technology Consultant, IT Advisor, IT Strategy Consultant, Systems Consultant, Information Systems Consultant, IT Management Consultant, Technical Consultant, Business Systems Analyst, IT Solutions Consultant
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En IT-konsulent fungerer som en ekspert, der rådgiver virksomheder om, hvordan de bedst kan anvende informationsteknologi til at opnå deres forretningsmål. Dette involverer analyse af organisationens teknologibehov, anbefaling af systemforbedringer, planlægning og implementering af teknologiløsninger, og sikring af systemintegration. IT-konsulenten hjælper også med at løse specifikke tekniske problemer, tilbyder træning til medarbejdere, og kan være involveret i projektledelse og support efter implementering for at sikre, at teknologien fortsat understøtter virksomhedens behov effektivt
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Microsoft Office 365, Azure, AWS, Google Cloud Platform, VMware, Docker, Kubernetes, Salesforce, SAP, Oracle, Microsoft Dynamics, SQL, Python, Java, JavaScript, .NET, PHP, Ruby, Node.js, C++, HTML5, CSS3, Angular, React, Vue.js, Swift, Kotlin, Xamarin, Flutter, Jenkins, Git, Subversion, JIRA, Asana, Trello, Slack, Microsoft Teams, Zoom, Tableau, Power BI, Qlik, Looker, MicroStrategy, Adobe Creative Cloud, Photoshop, Illustrator, AutoCAD, Revit, SketchUp, Elasticsearch, Redis, MongoDB, MySQL, PostgreSQL, Oracle Database, SQL Server, Cassandra, Hadoop, Spark, Kafka, Active Directory, Exchange Server, Linux, Windows Server, MacOS, iOS, Android, Cisco Networks, Juniper Networks, Fortinet, Palo Alto Networks, Symantec, McAfee, Trend Micro, Norton, Kaspersky, Check Point, Firewalls, VPN, Load Balancers, SSL/TLS, SSH, FTP, HTTP, HTTPS, SMTP, POP3, IMAP, DHCP, DNS, IPsec, SNMP, Wireshark, Nagios, Zabbix, Grafana, Splunk, Puppet, Chef, Ansible, Terraform, SaltStack, Bitbucket, GitHub, GitLab, Atlassian Confluence, Microsoft SharePoint, Google Drive, Dropbox, Box, OneDrive, Veeam, Acronis, Symantec Backup Exec, Google Analytics, Mixpanel, HubSpot, Marketo, MailChimp, Salesforce Marketing Cloud, Adobe Marketing Cloud, Hootsuite, Buffer, SEMrush, Ahrefs, Moz, Optimizely, Hotjar, Crazy Egg, Adobe XD, Figma, InVision, UserTesting, SurveyMonkey, Typeform, Qualtrics, Zendesk, Freshdesk, ServiceNow, BMC Remedy, Citrix, Parallels, VMWare Workstation, Hyper-V.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-16-content" role="tabpanel" aria-labelledby="tab-16">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Systems Administrator, SysAdmin, Network Administrator, IT Administrator, IT Systems Administrator, Server Administrator, Infrastructure Administrator, Systems Engineer, IT Operations Manager, IT Support Engineer
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En systemadministrator er ansvarlig for installation, konfiguration, vedligeholdelse og support af en organisations IT-systemer og netværk. Dette omfatter administration af servere, netværksinfrastruktur, og softwareapplikationer for at sikre optimal ydeevne og sikkerhed. Systemadministratoren overvåger systemerne for at identificere og løse tekniske problemer, håndterer sikkerhedskopier og genopretning, samt opdaterer systemerne for at beskytte mod sikkerhedstrusler. Rollen indebærer også at yde teknisk support til brugere og arbejde tæt sammen med andre IT-specialister for at implementere og opretholde effektive IT-løsninger.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Windows Server, Linux, Unix, macOS, Active Directory, DNS, DHCP, TCP/IP, VPN, SSH, FTP, SMTP, HTTP, HTTPS, NFS, CIFS, VMware, Hyper-V, Citrix, Docker, Kubernetes, Ansible, Puppet, Chef, SaltStack, Nagios, Zabbix, Prometheus, Grafana, SolarWinds, PRTG Network Monitor, Splunk, ELK Stack (Elasticsearch, Logstash, Kibana), Microsoft Exchange Server, Office 365, Azure, AWS, Google Cloud Platform, Red Hat Enterprise Linux (RHEL), CentOS, Ubuntu, Debian, SUSE Linux, MySQL, PostgreSQL, Microsoft SQL Server, Oracle Database, MongoDB, Redis, Cassandra, MariaDB, SQLite, Apache HTTP Server, Nginx, IIS (Internet Information Services), Tomcat, Jenkins, Git, Subversion, Mercurial, GitLab, GitHub, Bitbucket, JIRA, Confluence, Slack, Microsoft Teams, Zoom, Cisco Systems, Juniper Networks, Fortinet, Palo Alto Networks, Check Point, SonicWall, Barracuda Networks, F5 Networks, Aruba Networks, Ubiquiti Networks, MikroTik, NetApp, Dell EMC, HP Enterprise, IBM, Lenovo, Western Digital, Seagate, Veeam Backup &amp; Replication, Acronis Backup, Symantec Backup Exec, Carbonite, Commvault, Veritas NetBackup, NetApp SnapMirror, SolarWinds Backup, Rclone, Rsync, ClamAV, McAfee, Symantec Endpoint Protection, Trend Micro, Kaspersky, Bitdefender, ESET, Sophos, CrowdStrike, Carbon Black, Splashtop, TeamViewer, AnyDesk, GoToAssist, LogMeIn, Remote Desktop Services (RDS), PowerShell, Bash, Python, Perl, Ruby, Java, C++, PHP, HTML, CSS, JavaScript, Wireshark, tcpdump, GNS3, Packet Tracer, OpenVPN, pfSense, Nagios XI, Cacti, Observium, LibreNMS, Graylog, OSSEC, SCOM (System Center Operations Manager), SCEP (System Center Endpoint Protection).
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-17-content" role="tabpanel" aria-labelledby="tab-17">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            UX Designer, UI Designer, User Experience Designer, User Interface Designer, Interaction Designer, Visual Designer, Product Designer, UX/UI Specialist, UX Architect, UI/UX Developer
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En UI/UX designer er ansvarlig for at skabe brugervenlige og visuelt tiltalende digitale produkter. Arbejdet indebærer at forstå brugernes behov gennem research og analyser, udvikle wireframes og prototyper, samt designe det endelige layout og interaktive elementer. UI/UX designeren sikrer, at designet er intuitivt og giver en god brugeroplevelse. De arbejder tæt sammen med udviklingsteams for at implementere designet og tester løsningerne for at forbedre brugeroplevelsen kontinuerligt
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Adobe XD, Sketch, Figma, InVision, Axure RP, Balsamiq, Marvel, Framer, Principle, Adobe Photoshop, Adobe Illustrator, Adobe After Effects, Adobe InDesign, Affinity Designer, Zeplin, Miro, Lucidchart, Omnigraffle, Justinmind, FlowMapp, UXPin, Proto.io, Flinto, Craft, Webflow, MockFlow, Origami Studio, Atomic, Moqups, Vectr, Canva, Figjam, Hotjar, Google Analytics, Crazy Egg, Optimizely, UsabilityHub, UserTesting, Lookback, Maze, UserZoom, Optimal Workshop, Heatmap, Mouseflow, FullStory, Smartlook, Inspectlet, SessionCam, ClickTale, UXtweak, RealtimeBoard, Visio, Microsoft PowerPoint, Google Slides, Slack, Trello, Asana, JIRA, Basecamp, Monday.com, Wrike, Notion, Airtable, Dropbox, Google Drive, OneDrive, GitHub, Bitbucket, CodePen, StackBlitz, Bootstrap, Foundation, Materialize, Tailwind CSS, CSS, HTML, JavaScript, jQuery, Angular, React, Vue.js, Svelte, Sass, Less, Webpack, Gulp, Grunt, Storybook, Styleguides, Atomic Design, Design Systems, Handoff Tools, Accessibility Testing Tools, User Personas, Customer Journey Maps, Wireframing, Prototyping, Usability Testing, A/B Testing, User Research, Card Sorting, Contextual Inquiry, Ethnographic Research, Surveys, Interviews, Focus Groups, Persona Development, Information Architecture, Interaction Design, Visual Design, Motion Design, Responsive Design, Mobile Design, Web Design, Typography, Color Theory, Branding, Iconography
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-18-content" role="tabpanel" aria-labelledby="tab-18">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Site Reliability Engineer, SRE, Infrastructure Engineer, Platform Engineer, Build and Release Engineer, Automation Engineer, Cloud Engineer, Systems Engineer, CI/CD Engineer, Deployment Engineer
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En DevOps Engineer er ansvarlig for at skabe og vedligeholde en effektiv og automatiseret udviklings- og produktionsmiljø. Dette indebærer at integrere og automatisere processer mellem softwareudvikling og IT-drift for at forbedre samarbejde og produktlevering. DevOps-ingeniøren arbejder på at sikre kontinuerlig integration og levering (CI/CD), administrere infrastruktur som kode (IaC), overvåge systemernes ydeevne, og sikre høj tilgængelighed og skalerbarhed af applikationer. De fokuserer også på fejlfinding og løsning af problemer hurtigt for at minimere nedetid
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Docker, Kubernetes, Jenkins, Git, GitHub, GitLab, Bitbucket, Ansible, Puppet, Chef, Terraform, AWS, Azure, Google Cloud Platform, OpenStack, Vagrant, Nagios, Prometheus, Grafana, Splunk, ELK Stack (Elasticsearch, Logstash, Kibana), New Relic, Datadog, PagerDuty, Sentry, Travis CI, CircleCI, TeamCity, Bamboo, Spinnaker, Argo CD, Helm, Rancher, Istio, Linkerd, Consul, Vault, Packer, Nomad, HashiCorp, SaltStack, OpenShift, Mesos, Marathon, Docker Swarm, Minikube, VirtualBox, VMware, Hyper-V, OpenVZ, Linux, Windows Server, macOS, Bash, PowerShell, Python, Ruby, Go, Java, Groovy, Perl, Node.js, YAML, JSON, REST APIs, SOAP, Nginx, Apache HTTP Server, IIS, HAProxy, Traefik, Kong, Envoy, Harbor, Nexus, Artifactory, SonarQube, Nexus Repository, Redis, Memcached, MongoDB, MySQL, PostgreSQL, Cassandra, Kafka, RabbitMQ, ActiveMQ, Zookeeper, Etcd, Fluentd, Logstash, Beats, Filebeat, Metricbeat, CloudFormation, Azure Resource Manager (ARM) Templates, Google Cloud Deployment Manager, Serverless Framework, AWS Lambda, Azure Functions, Google Cloud Functions, Fargate, ECS, EKS, AKS, GKE, CloudWatch, CloudTrail, Azure Monitor, Stackdriver, TFS (Team Foundation Server), SVN (Subversion), Mercurial, Rundeck, Capistrano, Fabric, Jenkins X, Drone CI, Buildkite, Bazel, Buck, Gradle, Maven.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-19-content" role="tabpanel" aria-labelledby="tab-19">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Low Code Developer, No Code Developer, Citizen Developer, Low Code Application Developer, Rapid Application Developer, Low Code Engineer, Visual Programmer, Business Application Developer, Low Code Platform Specialist, Low Code Solution Architect.
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En Low Code Udvikler bruger low code-platforme til at designe, udvikle og implementere applikationer hurtigt og effektivt. Arbejdet indebærer brug af visuelle grænseflader og forudbyggede komponenter til at oprette applikationer, hvilket reducerer behovet for traditionel kodning. Low Code Udvikleren samarbejder ofte med forretningsbrugere for at forstå deres behov og levere skræddersyede løsninger, der kan forbedre forretningsprocesser. Rollen kræver også testning og fejlfinding af applikationer samt integration med eksisterende systemer.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            OutSystems, Mendix, Microsoft PowerApps, Appian, Salesforce Lightning, Betty Blocks, Quick Base, Zoho Creator, Pega, ServiceNow, Nintex, Kony, Oracle APEX, FileMaker, Airtable, Caspio, Visual LANSA, GeneXus, TrackVia, WaveMaker, KiSSFLOW, Unqork, Bubble, Glide, AppGyver, Betty Blocks, BuildFire, Creatio, FlowForma, Betty Blocks, Skuid, Pulpstream, Jmix, LowCode, AppSheet, AppMakr, Backendless, TIBCO, Quick Base, TIBCO Spotfire, BonitaSoft, Microsoft Dynamics 365, Google App Maker, Ninox, IFTTT, Automate.io, Integromat, JotForm, Parabola, SAP Build, Webflow, Figma, Adalo, Thunkable, Formstack, Kintone, ProcessMaker, Quick Base, Retool, Airtable, WorkflowGen, Aha!, Creatio Studio, Quixy, Zoho Creator, Simplifier, UiPath, Outsystems, Kissflow, ReTool, Thinkwise, BettyBlocks, TIBCO Cloud, Neptune DXP, OpenText AppWorks, Joget, LowCodeUnit, Oracle Visual Builder, Salesforce App Cloud, Zoho Creator, Nintex Workflow, Bizagi, Catalytic, Airtable, Webflow, Unqork, AppSheet, Landbot, Vantiq, Linx, TrackVia, Caspio, RapidMiner, Gramex, PhixFlow, ProntoForms, KiSSFLOW, PMG, Blazor, Infragistics App Builder, CUBA Platform, Node-RED, Nintex Promapp, Uizard, Boundless, RunMyProcess, Grid.io.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-20-content" role="tabpanel" aria-labelledby="tab-20">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Mobile Developer, App Developer, Mobile Software Engineer, iOS Developer, Android Developer, Mobile Application Developer, Mobile Front-End Developer, Mobile Back-End Developer, Cross-Platform Mobile Developer, Mobile App Engineer
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En Mobile App Udvikler er ansvarlig for at designe, udvikle og vedligeholde mobilapplikationer til smartphones og tablets. Dette inkluderer at skabe brugergrænseflader, udvikle backend-tjenester, og integrere applikationer med eksisterende systemer. Mobile App Udvikleren arbejder ofte med både design- og udviklingsteams for at sikre, at applikationen opfylder brugernes behov og er teknisk robust. Deres arbejde omfatter også testning og fejlfinding af applikationer for at sikre en høj ydeevne og god brugeroplevelse.
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            Swift, Objective-C, Java, Kotlin, Dart, Flutter, React Native, Xamarin, C#, Ionic, PhoneGap, Cordova, Android Studio, Xcode, Firebase, Realm, SQLite, Core Data, Parse, AWS Amplify, GraphQL, REST APIs, JSON, XML, Redux, MobX, Dagger, Hilt, RxJava, Coroutines, Retrofit, Alamofire, AFNetworking, Volley, Glide, Picasso, Lottie, MapKit, Google Maps API, ARKit, ARCore, TensorFlow Lite, Core ML, ML Kit, AVFoundation, ExoPlayer, Video.js, Twilio, Firebase Cloud Messaging, OneSignal, Pushwoosh, Urban Airship, Branch.io, Instabug, Crashlytics, AppCenter, TestFlight, Google Play Console, Jenkins, Git, GitHub, GitLab, Bitbucket, JIRA, Trello, Asana, Slack, Microsoft Teams, Zoom, Google Meet, Zeplin, Figma, Sketch, Adobe XD, InVision, Marvel App, Balsamiq, Miro, Lucidchart, SketchUp, Abstract, Principle, Framer, Unity, Unreal Engine, Cocos2d, Godot, PhoneGap, Cordova, Ionic, Weex, NativeScript, CodePush, Appium, Espresso, XCTest, Detox, Calabash, Robolectric, MockK, Mockito, Koin, SwiftUI, Jetpack Compose, Material Design, Human Interface Guidelines, App Store Guidelines, Play Store Policies.
                                        </p>
                                    </div>
                                    <div class="tab-pane fade" id="tab-21-content" role="tabpanel" aria-labelledby="tab-21">
                                        <p class="lead">Alternative titler:</p>
                                        <p>
                                            Embedded Systems Engineer, Firmware Engineer, Embedded Programmer, Embedded Systems Developer, Embedded Software Engineer, Embedded Firmware Developer, Real-Time Systems Engineer, Embedded Applications Developer, IoT Developer, Microcontroller Programmer
                                        </p>
                                        <br>
                                        <p class="lead">Stillingsbeskrivelse:</p>
                                        <p>
                                            En Embedded Software Developer arbejder med at udvikle software, der er integreret i hardwareenheder. Dette indebærer at skrive kode, der kører på mikrokontrollere og processorer, og som styrer funktionerne af forskellige elektroniske apparater og systemer. De arbejder ofte med realtidsoperativsystemer (RTOS) og sikrer, at softwaren er optimeret for ydeevne og stabilitet. Deres opgaver inkluderer også fejlfinding, testning og vedligeholdelse af eksisterende software samt samarbejde med hardwareingeniører for at integrere software og hardware effektivt
                                        </p>
                                        <br>
                                        <p class="lead">Teknologier anvendt:</p>
                                        <p>
                                            C, C++, Python, Java, Assembly, Embedded C, Rust, Ada, VHDL, Verilog, Linux, RTOS, FreeRTOS, VxWorks, QNX, Embedded Linux, Zephyr, ThreadX, MicroC/OS-II, Contiki, TinyOS, ARM Cortex, AVR, PIC, STM32, MSP430, ESP32, Arduino, Raspberry Pi, BeagleBone, Xilinx, Altera, FPGA, DSP, JTAG, I2C, SPI, UART, CAN, Modbus, Ethernet, TCP/IP, MQTT, BLE, Zigbee, Z-Wave, LoRaWAN, RS-232, RS-485, USB, PCIe, GPIO, PWM, ADC, DAC, RTSP, RTP, H.264, MP4, Schematic Capture, PCB Design, Altium Designer, Eagle, KiCad, MATLAB, Simulink, LabVIEW, CANoe, CANalyzer, Oscilloscope, Logic Analyzer, Multimeter, Signal Generator, Git, SVN, Bitbucket, JIRA, Confluence, Jenkins, Docker, Yocto Project, Buildroot, OpenEmbedded, GCC, CMake, Makefile, Keil uVision, IAR Embedded Workbench, Code Composer Studio, MPLAB, Atmel Studio, Eclipse, Visual Studio Code, PyCharm, Doxygen, Tracealyzer, Lauterbach, Segger J-Link, OpenOCD, Valgrind, GDB, TFTP, NFS, U-Boot, Yocto, BusyBox, MQTT, COAP, OPC UA, DDS, Wireshark, tcpdump, Embedded SQL, SQLite, Real-Time Clock, Watchdog Timer, Bootloader.
                                        </p>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
        </main>
        """;
}
